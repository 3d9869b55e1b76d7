/*
 * Builds empty ADO.NET DataTable schemas for hand-entered medical claim records and supplies two
 * helpers for them. One builder makes an approval table keyed on SN whose DataSource default comes
 * from the caller. Another makes an outpatient export table with detailed fee columns and no key,
 * and two more make inpatient export tables keyed on INH_ID. Each builder returns a new table with
 * no rows, and the methods share no fields, so they can be called in any order. GetSerialNo reads
 * a table through its DefaultView to derive a letter-prefixed serial, stepping the prefix with
 * GetNextString, and PrintDataTableCreate adds missing print columns to a given table in place.
 */
using System;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 手填方式的数据表信息
    /// </summary>
	public class HandcraftDataTableInfo
	{
		/// <summary>
        /// 创建手填方式数据表
		/// </summary>
        /// <returns>数据表</returns>
		public DataTable CreateHandcraftApproveDataTable()
		{
            // The DataSource column default is the Input enum member converted to its integer,
            // then to text, so rows added without an explicit source are marked as hand-entered.
            return CreateHandcraftApproveDataTable(Convert.ToInt32(HandCraftDataSource.Input).ToString());
        }

        /// <summary>
        /// 创建手填方式数据表
        /// </summary>
        /// <param name="_dataSource">手填的数据来源：1手填，2软件转换接收</param>
        /// <returns></returns>
        public DataTable CreateHandcraftApproveDataTable(string _dataSource)
		{
			// A DataSet tells its tables apart by this name, and DataSet.WriteXml writes it as the
			// row element name. Two tables built by this method cannot sit in the same DataSet
			// unless one is renamed, and renaming it changes any XML written from it.
			DataTable dtbl = new DataTable("HandcraftApprove");
            // One variable is reused for every column, but each block assigns a fresh DataColumn
            // before setting its properties. A DataColumn can belong to only one table, so adding
            // the same instance twice throws an ArgumentException. When inserting a new column,
            // keep the new DataColumn() line ahead of its settings.
            DataColumn column = null;
			#region 创建数据列
			///序号
            column = new DataColumn();
            // The key setup at the end of this method finds this column through Columns["SN"], so
            // the two names must change together. DataColumnCollection compares names without
            // regard to case, so adding another column that differs only in case, such as "sn",
            // throws a DuplicateNameException.
            column.ColumnName = "SN";
            // Type.GetType with the bare name "System.Decimal" resolves because the type is in the
            // core library, so this is the same as typeof(decimal). A value assigned to a row
            // field is converted to decimal: a numeric string such as "12" is stored as 12, and
            // text that cannot be parsed makes the assignment throw an ArgumentException.
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
			
			///参保人员SN
            column = new DataColumn();
            // PsnSN has the same decimal type as SN but is not part of the key, so several rows
            // may share one PsnSN. It has no default, so it stays DBNull until a value is written.
            column.ColumnName = "PsnSN";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

			///身份证号
            column = new DataColumn();
            // The ID card number is stored as text, so leading zeros and any non-digit characters
            // stay exactly as entered. The table applies no length or format check to it.
            column.ColumnName = "IDCard";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///参保人员姓名
            column = new DataColumn();
            column.ColumnName = "Psn_Name";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///性别：1男、2女
            column = new DataColumn();
            // Sex is text with no default and no constraint, so the table accepts any string here,
            // not only the codes named in the comment above. Any check on the code is left to
            // whatever fills the rows.
            column.ColumnName = "Sex";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///年龄
            column = new DataColumn();
            // Age is decimal with no default, so a row added without an age holds DBNull rather
            // than 0. Code that sums or compares ages must test for DBNull first.
            column.ColumnName = "Age";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
			
			///病案号
            column = new DataColumn();
            column.ColumnName = "MedicalRecordNo";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///医疗人员类别
            column = new DataColumn();
            column.ColumnName = "MedPsnType";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///申报单位编号
            column = new DataColumn();
            // DECLARE_CORP is decimal, while the corporation names and region codes around it are
            // strings. Only numeric values can be stored here, and setting a code that contains
            // letters throws when the row field is assigned.
            column.ColumnName = "DECLARE_CORP";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
			
			///劳动关系参保地统筹区编码
            column = new DataColumn();
            column.ColumnName = "SSN";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///参保单位名称
            column = new DataColumn();
            column.ColumnName = "Corp_Name";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///劳动关系参保地统筹区名称
            column = new DataColumn();
            column.ColumnName = "SSN_Belong";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

			///劳动关系参保地统筹区名称
            column = new DataColumn();
            column.ColumnName = "Corp_Name_Belong";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///医疗机构编号
            column = new DataColumn();
            column.ColumnName = "Medi_Org";
            column.DataType = System.Type.GetType("System.String");
            // New rows get this fixed organisation code unless the caller overwrites it. The name
            // column below defaults to an empty string instead of DBNull.
            column.DefaultValue = "66666666";
            dtbl.Columns.Add(column);
			
			///医疗机构名称
            column = new DataColumn();
            column.ColumnName = "Medi_Org_Name";
            column.DataType = System.Type.GetType("System.String");
            column.DefaultValue = "";
            dtbl.Columns.Add(column);

            ///就诊类型
            column = new DataColumn();
            // Medical_Type holds a code and Medical_Type_Name holds its display text. The table
            // keeps them as two independent strings with no relation or expression between them,
            // so whoever sets one must set the other to match. Area_Flag and Other_Cities_Type
            // below follow the same code-and-name pattern.
            column.ColumnName = "Medical_Type";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///就诊类型
            column = new DataColumn();
            column.ColumnName = "Medical_Type_Name";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///住院类型
            column = new DataColumn();
            column.ColumnName = "Area_Flag";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///住院类型
            column = new DataColumn();
            column.ColumnName = "Area_Flag_Name";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///异地就医备案类型
            column = new DataColumn();
            column.ColumnName = "Other_Cities_Type";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
            ///异地就医备案类型名称
            column = new DataColumn();
            column.ColumnName = "Other_Cities_Type_Name";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///入院时间
            column = new DataColumn();
            // Admission and discharge dates are plain strings, so the table does not check date
            // format and sorts them as text. Any day count must be written into Diag_Total_Days by
            // the caller, because no expression column computes it.
            column.ColumnName = "Diag_Start_Date";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///出院时间
            column = new DataColumn();
            column.ColumnName = "Diag_End_Date";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///住院天数
            column = new DataColumn();
            // Day and amount columns with a default of 0 let sums and comparisons run on new rows
            // without meeting DBNull. Columns with no default stay DBNull until they are set.
            column.ColumnName = "Diag_Total_Days";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			/// 入院时间
            column = new DataColumn();
            // The table has a second pair of admission and discharge dates, Inh_Start_Date and
            // Inh_End_Date, next to the Diag_ pair above. Nothing links the two pairs, so filling
            // one pair leaves the other DBNull.
            column.ColumnName = "Inh_Start_Date";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			/// 出院时间
            column = new DataColumn();
            column.ColumnName = "Inh_End_Date";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			////费用日期
            column = new DataColumn();
            column.ColumnName = "Inh_Fee_Date";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///住院天数
            column = new DataColumn();
            // Like Diag_Total_Days, this day count defaults to 0 and is not computed from
            // Inh_Start_Date and Inh_End_Date. A row with both dates filled but this field left
            // alone still shows 0 days.
            column.ColumnName = "Inh_Total_Days";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///重疾编码
            column = new DataColumn();
            // FEE_CODE has no default in this table, so it is DBNull on new rows, unlike the
            // outpatient export table, where it starts with a fixed code.
            column.ColumnName = "FEE_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

			///单据张数
            column = new DataColumn();
            column.ColumnName = "Bill_Count";
            column.DataType = System.Type.GetType("System.Decimal");
            // The bill count starts at 1 for each new row, so one record stands for one bill
            // unless the caller changes it.
            column.DefaultValue = 1;
            dtbl.Columns.Add(column);
			
			////费用总额
            column = new DataColumn();
            // FEE_AMNT is a stored value, not an Expression column, so it is not the sum of the
            // category fees below. For example, a row with WEST_FEE_AMNT 100 and CHECK_FEE_AMNT 50
            // still has FEE_AMNT 0 until the caller writes 150 into it.
            column.ColumnName = "FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			////个人累计负担费用
            column = new DataColumn();
            // Refuse_Summary defaults to 0 like the fee amounts, so a row that never sets it reads
            // as a zero amount rather than as missing.
            column.ColumnName = "Refuse_Summary";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			////摘要
            column = new DataColumn();
            // Brief is free text with no default and no length limit, because MaxLength is left at
            // -1, the setting for unlimited length.
            column.ColumnName = "Brief";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///西药费
            column = new DataColumn();
            column.ColumnName = "WEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

			///中药费
            column = new DataColumn();
            column.ColumnName = "CHINESE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///检查费
            column = new DataColumn();
            column.ColumnName = "CHECK_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

			///治疗费
            column = new DataColumn();
            column.ColumnName = "CURE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

			///化验费
            column = new DataColumn();
            column.ColumnName = "TEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

			///材料费
            column = new DataColumn();
            column.ColumnName = "MATERIAL_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///其他费用
            column = new DataColumn();
            column.ColumnName = "OTHER_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///医事服务费
            column = new DataColumn();
            // In this table the medical service charge is one column with default 0. The
            // outpatient export table instead splits service fees into many FEE and AMNT columns
            // that have no default.
            column.ColumnName = "MEDICALSERVICECHARGE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///联系人
            column = new DataColumn();
            // Contact name and phone are plain strings with no default. Because the phone number
            // is text, formats with dashes or a leading zero are stored unchanged.
            column.ColumnName = "Link_Man";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///联系人电话
            column = new DataColumn();
            column.ColumnName = "Link_Tel";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

			////诊疗费用编码
            column = new DataColumn();
            // The same two column names, ZHENLIAOFEIYONGCODE and ZHENLIAOFEIYONG, are also in the
            // outpatient export table. These two fields can be copied between the tables by name,
            // unlike pairs such as IDCard and ID_CARD.
            column.ColumnName = "ZHENLIAOFEIYONGCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

			///////诊疗费用编码
            column = new DataColumn();
            column.ColumnName = "ZHENLIAOFEIYONG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

			///数据来源
            column = new DataColumn();
            // The DataSource column is created without a default and gets the caller's _dataSource
            // string just after it is added. The value is not checked, so whatever string the
            // caller passes becomes the default for new rows.
            column.ColumnName = "DataSource";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
            // DefaultValue is set after the column is added to the table, but it still applies to
            // every row created afterwards. This method creates the table with no rows, so no row
            // is created before the default is set.
            column.DefaultValue = _dataSource;

            /// 条码
            column = new DataColumn();
            // BARCODE and WAIGOUFLAG are strings with no default. WAIGOUFLAG holds its flag as
            // text rather than as a Boolean, so code that tests it must compare strings.
            column.ColumnName = "BARCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
            /// 是否购药
            column = new DataColumn();
            column.ColumnName = "WAIGOUFLAG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			/// 本次门急诊住院申请单据张数
            column = new DataColumn();
            // This per-payment bill count has no default, unlike Bill_Count, so it stays DBNull
            // until it is filled in.
            column.ColumnName = "Bill_CountPerPay";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
			/// 医疗费用总额
            column = new DataColumn();
            // FEE_AMNTPERPAY and PerPay_Summary default to 0, while Bill_CountPerPay above does
            // not. On a new row the per-payment amounts read 0 and the per-payment bill count
            // reads DBNull.
            column.ColumnName = "FEE_AMNTPERPAY";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			/// 个人负担费用总额
            column = new DataColumn();
            column.ColumnName = "PerPay_Summary";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			/// 外院名称
            column = new DataColumn();
            column.ColumnName = "OutHosp_Names";
            column.DataType = System.Type.GetType("System.String");
            // The column type is string, so the numeric default 0 is stored as the text "0" in new
            // rows, not as an empty value.
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			#endregion
			
			#region 设置数据表主键
			// SN is the only primary key column. A primary key makes SN unique and non-null, so
			// adding a row with a duplicate or null SN throws a ConstraintException. Rows.Find can
			// look up rows by SN.
			DataColumn[] columns=new DataColumn[1] ;
			// Columns["SN"] returns the column created at the top of this method. SN has no
			// default, so each row must have its SN set before it is added to the table. A row
			// left with DBNull in SN is refused by the key's non-null rule.
			columns[0]=dtbl.Columns["SN"];
			// Assigning PrimaryKey sets AllowDBNull to false and Unique to true on SN, and it
			// builds the index that Rows.Find uses. The table is still empty here, so no existing
			// row can break the rule when the key is applied.
			dtbl.PrimaryKey=columns;
			#endregion
			
			// Each call builds and returns a new table, so changes a caller makes to one table
			// never reach a table from another call.
			return dtbl;
		}

		/// <summary>
        /// 创建手工门急诊（含费用详细信息）
		/// </summary>
        /// <returns>数据表</returns>
		public DataTable CreateHandcraftExportDataTable()
		{
			///创建数据表
            DataTable dtbl = new DataTable("HandcraftExport");
            // The outpatient export table sets no primary key, so duplicate or empty DIAG_HAND_ID
            // values are accepted and Rows.Find cannot be used on it.
            DataColumn column = null;
            #region 创建数据列
			
			///批次号
            column = new DataColumn();
            // EXP_BATCH_NO is a free string with no default and no uniqueness rule, so any number
            // of rows may carry the same batch number.
            column.ColumnName = "EXP_BATCH_NO";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///诊断编号
            column = new DataColumn();
            // DIAG_HAND_ID is an ordinary string column here, while INH_ID in the inpatient tables
            // is a primary key. Finding a row by DIAG_HAND_ID needs DataTable.Select or a DataView
            // row filter, which scan the rows and can return more than one match.
            column.ColumnName = "DIAG_HAND_ID";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
           
			///申报日期
            column = new DataColumn();
            // REPORT_DATE, INPUT_DATE, DIAG_DATE, UPDATE_DATE and REPORT_AGAIN_DATE are all
            // strings. The table stores whatever text format the caller writes, and sorting on
            // these columns is text sorting, where a value such as "9" sorts after "10".
            column.ColumnName = "REPORT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///录入日期
            column = new DataColumn();
            column.ColumnName = "INPUT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			/// <summary>
			/// 单位代码
            /// </summary>
            column = new DataColumn();
            // UNIT_CODE here and UNIT_NAME further down are text, while the approval table stores
            // the declaring unit in the decimal column DECLARE_CORP. Moving that value between the
            // two tables means converting between number and text.
            column.ColumnName = "UNIT_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///姓名
            column = new DataColumn();
            // The person columns here are PER_NAME and ID_CARD, while the approval table uses
            // Psn_Name and IDCard. Code that copies fields by column name finds no match for them,
            // so each field has to be mapped explicitly.
            column.ColumnName = "PER_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///身份证号
            column = new DataColumn();
            column.ColumnName = "ID_CARD";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///医疗类别代码;
            column = new DataColumn();
            // M_CLASS and M_CLASS_NAME are a code and its name kept as separate strings with no
            // link between them, like the other code-and-name pairs in this file.
            column.ColumnName = "M_CLASS";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///医疗类别名称;
            column = new DataColumn();
            column.ColumnName = "M_CLASS_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///重疾编码
            column = new DataColumn();
            column.ColumnName = "FEE_CODE";
            column.DataType = System.Type.GetType("System.String");
            // New export rows get this fixed code in FEE_CODE unless the caller sets one. The
            // inpatient tables leave FEE_CODE without a default.
            column.DefaultValue = "12345";
            dtbl.Columns.Add(column);
			
			///费用张数
            column = new DataColumn();
            // FEE_COUNT starts at 1, the same as Bill_Count in the approval table, so an export
            // row added without a count counts as one bill.
            column.ColumnName = "FEE_COUNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 1;
            dtbl.Columns.Add(column);
			
			///费用日期
            column = new DataColumn();
            column.ColumnName = "DIAG_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///统筹地区代码
            column = new DataColumn();
            // AREA_FLAG and AREA_FLAG_NAME are a code-and-name pair of plain strings with no
            // defaults, so both are DBNull on a new row.
            column.ColumnName = "AREA_FLAG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///统筹地区名
            column = new DataColumn();
            column.ColumnName = "AREA_FLAG_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			//医疗机构编号
            column = new DataColumn();
            // HOS_CODE defaults to the same fixed text as Medi_Org in the approval table, so rows
            // that never set a hospital code carry that value instead of DBNull. The two inpatient
            // export tables leave HOS_CODE without a default.
            column.ColumnName = "HOS_CODE";
            column.DataType = System.Type.GetType("System.String");
            column.DefaultValue = "66666666";
            dtbl.Columns.Add(column);
			
			///费用总额
            column = new DataColumn();
            column.ColumnName = "FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            // In this table FEE_AMNT and CURE_FEE_AMNT have no default, unlike the other fee
            // amounts, so they are DBNull on new rows until they are set.
            dtbl.Columns.Add(column);

			///西药费
            column = new DataColumn();
            // From here on, most category amounts default to 0, so a new row already holds numbers
            // in them. The table does not add these amounts up or compare them with FEE_AMNT.
            column.ColumnName = "WEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///中药费
            column = new DataColumn();
            column.ColumnName = "CHINESE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///检查费
            column = new DataColumn();
            column.ColumnName = "CHECK_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///治疗费
            column = new DataColumn();
            column.ColumnName = "CURE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
			
			///化验费
            column = new DataColumn();
            column.ColumnName = "TEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///材料费
            column = new DataColumn();
            column.ColumnName = "MATERIAL_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///其他费用
            column = new DataColumn();
            column.ColumnName = "OTHER_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///中药-中成药费
            column = new DataColumn();
            // The CHINESE_, CURE_, CHECK_ and OTHER_ sub-item columns that follow also default to
            // 0 and are independent of the category amounts above. For example, setting
            // CHINESE_ZHCH_FEE to 30 and CHINESE_ZHC_FEE to 20 leaves CHINESE_FEE_AMNT at 0 unless
            // the caller writes 50 there.
            column.ColumnName = "CHINESE_ZHCH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///中药-中草药费;
            column = new DataColumn();
            column.ColumnName = "CHINESE_ZHC_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗-手术费 ;
            column = new DataColumn();
            // CURE_SHSH_FEE here and CURE_SHY_FEE further down are separate columns with their own
            // storage, so a value written to one does not show in the other.
            column.ColumnName = "CURE_SHSH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查-成像费 ;
            column = new DataColumn();
            column.ColumnName = "CHECK_CHG_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查-放射费 ;
            column = new DataColumn();
            column.ColumnName = "CHECK_FSH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查-病理费 ;
            column = new DataColumn();
            column.ColumnName = "CHECK_BCH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他-挂号费 ;
            column = new DataColumn();
            column.ColumnName = "OTHER_GCH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他-床位费 ;
            column = new DataColumn();
            column.ColumnName = "OTHER_CHW_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他-检验费 ;
            column = new DataColumn();
            column.ColumnName = "OTHER_JCH_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///报销状态;TRUE,FALSE
            column = new DataColumn();
            column.ColumnName = "REPORT_STATE";
            column.DataType = System.Type.GetType("System.String");
            // The reimbursement state is kept as the text "TRUE" or "FALSE", not as a Boolean, and
            // new rows start as "TRUE".
            column.DefaultValue = "TRUE";
            dtbl.Columns.Add(column);

            ///西药总费用;
            column = new DataColumn();
            // WEST_FEE through OTHER_FEE form a second set of fee values, each defaulting to 0,
            // next to the _AMNT columns above. The table ties neither set to the other.
            column.ColumnName = "WEST_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗-手术费；
            column = new DataColumn();
            column.ColumnName = "CURE_SHY_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗-输血费；
            column = new DataColumn();
            column.ColumnName = "CURE_SHX_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗-注射费
            column = new DataColumn();
            column.ColumnName = "CURE_ZHL_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查-CT费;
            column = new DataColumn();
            column.ColumnName = "CHECK_CT_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查-核磁共振费;
            column = new DataColumn();
            column.ColumnName = "CHECK_HC_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///化验费项
            column = new DataColumn();
            column.ColumnName = "TEST_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///材料
            column = new DataColumn();
            column.ColumnName = "MATERIAL_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他-护理费
            column = new DataColumn();
            column.ColumnName = "OTHER_HL_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他费用;
            column = new DataColumn();
            column.ColumnName = "OTHER_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

			///费用总额
            column = new DataColumn();
            // TOTAL_FEE defaults to 0 while FEE_AMNT has no default. On a new row TOTAL_FEE reads
            // 0 and FEE_AMNT reads DBNull, until each is set on its own.
            column.ColumnName = "TOTAL_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
			
			///修改日期
            column = new DataColumn();
            // The table does not fill UPDATE_DATE or REPORT_AGAIN_DATE when a row changes. They
            // keep whatever text the caller last wrote, or DBNull.
            column.ColumnName = "UPDATE_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///补报日期
            column = new DataColumn();
            column.ColumnName = "REPORT_AGAIN_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///单位名称
            column = new DataColumn();
            column.ColumnName = "UNIT_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///异地就医备案类型
            column = new DataColumn();
            // Here the filing-type columns are OTHER_CITY_TYPE and OTHER_CITY_TYPE_NAME, while the
            // approval table names them Other_Cities_Type and Other_Cities_Type_Name. Copying
            // between the two tables needs an explicit mapping for them as well.
            column.ColumnName = "OTHER_CITY_TYPE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
		
			///异地就医备案类型名称
            column = new DataColumn();
            column.ColumnName = "OTHER_CITY_TYPE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///联系人
            column = new DataColumn();
            column.ColumnName = "Link_Man";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///联系人电话
            column = new DataColumn();
            column.ColumnName = "Link_Tel";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///诊疗费用编码
            column = new DataColumn();
            column.ColumnName = "ZHENLIAOFEIYONGCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
			
			///诊疗费用编码
            column = new DataColumn();
            column.ColumnName = "ZHENLIAOFEIYONG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 条码
            column = new DataColumn();
            column.ColumnName = "BARCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 是否购药
            column = new DataColumn();
            column.ColumnName = "WAIGOUFLAG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);


            /// \其他-门诊特殊病门诊药品费 ;
            column = new DataColumn();
            column.ColumnName = "OTHER_OUTDIAG_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            // This column and all the service-fee and TCM columns after it have no default, so
            // they are DBNull on new rows. Readers must handle DBNull before doing arithmetic with
            // them.
            dtbl.Columns.Add(column);

            /// \门诊特殊病门诊药品费(报销费用总额);
            column = new DataColumn();
            // Most service and TCM items come as a FEE column plus a matching AMNT column. The
            // table keeps both as independent decimals, so the AMNT value is not derived from the
            // FEE value, and either one can be DBNull while the other is set.
            column.ColumnName = "OTHER_OUTDIAG_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);
            
            /// \其他-门诊统筹金额 ;
            column = new DataColumn();
            column.ColumnName = "OUTDIAG_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// \门诊统筹金额(报销费用总额);
            column = new DataColumn();
            column.ColumnName = "OUTDIAG_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// \其他-医事服务费 ;
            column = new DataColumn();
            column.ColumnName = "MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// \医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// \其他-急诊医事服务费;
            column = new DataColumn();
            column.ColumnName = "EMERGEN_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///急诊医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "EMERGEN_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// \其他-区县医事服务费;;
            column = new DataColumn();
            column.ColumnName = "COUNTY_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///区县医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "COUNTY_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-区县急诊医事服务费;;
            column = new DataColumn();
            column.ColumnName = "COUNTY_EMERGEN_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-区县急诊医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "COUNTY_EMERGEN_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-区县专家门诊诊费;;
            column = new DataColumn();
            column.ColumnName = "COUNTY_EXPERT_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-区县专家门诊诊费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "COUNTY_EXPERT_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级医事服务费;;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级急诊医事服务费;;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级急诊医事服务费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级专家门诊诊费;;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EXPERT_MEDSERV_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///其他-一级专家门诊诊费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EXPERT_MEDSERV_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级中医诊疗费;;
            column = new DataColumn();
            // The TCM fee columns list every level first, and the matching AMNT columns come after
            // them. The service fees above differ, with each FEE directly followed by its AMNT.
            // This order matters only to code that reads columns by index.
            column.ColumnName = "ONELEVEL_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级中医诊疗费;;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级中医诊疗费;;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级中医专家门诊诊疗费;;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EXPERT_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级中医专家门诊诊疗费;;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_EXPERT_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级急诊中医诊疗费;;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EMERGEN_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级急诊中医诊疗费;;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_EMERGEN_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级急诊中医诊疗费;;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_EMERGEN_TCM_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级中医专家门诊诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EXPERT_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级中医专家门诊诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_EXPERT_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级急诊中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_EMERGEN_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级急诊中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_EMERGEN_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级急诊中医诊疗费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_EMERGEN_TCM_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级护理舒缓疗护理费;;
            column = new DataColumn();
            // The HLWFZ columns go back to FEE-then-AMNT order. The inpatient export table has the
            // same names, also with no defaults.
            column.ColumnName = "ONELEVEL_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级护理舒缓疗护理费;;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级护理舒缓疗护理费;;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// 电子单据信息
            column = new DataColumn();
            // ELEC_BILL_INFO is an unbounded string, since MaxLength stays at -1, so long text
            // fits without being cut.
            column.ColumnName = "ELEC_BILL_INFO";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);           

			#endregion
			
			// The caller gets an empty table whose column order is the order of the Add calls
			// above. Positional readers such as index-based loops depend on that order.
			return dtbl;
        }

        /// <summary>
        /// 创建手工住院数据列（不含费用详细信息）
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable CreateHandcraftInhsExportDataTable()
        {
            ///创建数据表
            DataTable dtbl = new DataTable("HandcraftInhsExport");
            // The inpatient export table has the same leading identity, person and classification
            // columns as the outpatient one. It names its record column INH_ID, keeps only the
            // category amounts and the HLWFZ pairs for fees, and adds admission, type and outcome
            // columns.
            DataColumn column = null;
            #region 创建数据列
            ///批次号
            column = new DataColumn();
            column.ColumnName = "EXP_BATCH_NO";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///诊断编号
            column = new DataColumn();
            // INH_ID becomes the primary key at the end of this method, so it must be set and
            // unique before a row is added. The key compares strings, so "007" and "7" count as
            // different keys.
            column.ColumnName = "INH_ID";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///申报日期
            column = new DataColumn();
            column.ColumnName = "REPORT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///录入日期
            column = new DataColumn();
            column.ColumnName = "INPUT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// <summary>
            /// 单位代码
            /// <summary>
            column = new DataColumn();
            column.ColumnName = "UNIT_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// <summary>
            /// 单位名称
            /// </summary>
            column = new DataColumn();
            column.ColumnName = "UNIT_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///姓名
            column = new DataColumn();
            column.ColumnName = "PER_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///身份证号
            column = new DataColumn();
            column.ColumnName = "ID_CARD";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///医疗类别代码;
            column = new DataColumn();
            column.ColumnName = "M_CLASS";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///医疗类别名称;
            column = new DataColumn();
            column.ColumnName = "M_CLASS_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///重疾编码
            column = new DataColumn();
            column.ColumnName = "FEE_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
            
            ///费用张数

            column = new DataColumn();
            column.ColumnName = "FEE_COUNT";
            column.DataType = System.Type.GetType("System.Decimal");
            // In the inpatient tables the fee count starts at 0, while the outpatient export table
            // starts it at 1.
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///费用日期
            column = new DataColumn();
            column.ColumnName = "FEE_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 入院时间
            column = new DataColumn();
            // INH_IN_DATE and INH_OUT_DATE are strings with no default, and no day-count column
            // sits next to them in this table. Any length of stay has to be worked out by the
            // reader from the two texts.
            column.ColumnName = "INH_IN_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 出院时间
            column = new DataColumn();
            column.ColumnName = "INH_OUT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///住院类型
            column = new DataColumn();
            // INH_TYPE with INH_TYPE_NAME, and INH_MODE with INH_MODE_NAME, are further
            // code-and-name string pairs. None of the four has a default, so all are DBNull on a
            // new row.
            column.ColumnName = "INH_TYPE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///住院类型名称
            column = new DataColumn();
            column.ColumnName = "INH_TYPE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///转归方式
            column = new DataColumn();
            column.ColumnName = "INH_MODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///转归方式名称
            column = new DataColumn();
            column.ColumnName = "INH_MODE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            //医疗机构编号
            column = new DataColumn();
            // HOS_CODE has no default here, unlike the outpatient export table, so an inpatient
            // row added without a hospital code holds DBNull.
            column.ColumnName = "HOS_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///费用总额
            column = new DataColumn();
            // In this table FEE_AMNT and CURE_FEE_AMNT default to 0, unlike the outpatient export
            // table. Each amount from FEE_AMNT through OTHER_FEE_AMNT reads 0 on a new row.
            column.ColumnName = "FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///西药费
            column = new DataColumn();
            column.ColumnName = "WEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///中药费
            column = new DataColumn();
            column.ColumnName = "CHINESE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查费
            column = new DataColumn();
            column.ColumnName = "CHECK_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗费
            column = new DataColumn();
            column.ColumnName = "CURE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///化验费
            column = new DataColumn();
            column.ColumnName = "TEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///材料费
            column = new DataColumn();
            column.ColumnName = "MATERIAL_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他费用
            column = new DataColumn();
            column.ColumnName = "OTHER_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
            
            ///异地就医备案类型
            column = new DataColumn();
            column.ColumnName = "OTHER_CITY_TYPE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///异地就医备案类型名称
            column = new DataColumn();
            column.ColumnName = "OTHER_CITY_TYPE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///联系人
            column = new DataColumn();
            column.ColumnName = "Link_Man";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///联系人电话
            column = new DataColumn();
            column.ColumnName = "Link_Tel";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 条码
            column = new DataColumn();
            column.ColumnName = "BARCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 是否购药
            column = new DataColumn();
            column.ColumnName = "WAIGOUFLAG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///中医-一级护理舒缓疗护理费;;
            column = new DataColumn();
            // The HLWFZ fee and amount columns have no default here either. They stay DBNull on
            // new rows, while the category amounts above read 0.
            column.ColumnName = "ONELEVEL_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-一级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "ONELEVEL_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级护理舒缓疗护理费;;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-二级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "SECONDARY_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级护理舒缓疗护理费;;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_HLWFZ_FEE";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            ///中医-三级护理舒缓疗护理费(报销费用总额);;
            column = new DataColumn();
            column.ColumnName = "TERTIARY_HLWFZ_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// 电子单据信息
            column = new DataColumn();
            column.ColumnName = "ELEC_BILL_INFO";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            #endregion
            #region 设置数据表主键
            // INH_ID must be unique and non-null in this table. Adding a second row with the same
            // INH_ID throws a ConstraintException.
            DataColumn[] columns = new DataColumn[1];
            // Columns["INH_ID"] must find the column added near the top of this method, so the two
            // names have to change together.
            columns[0] = dtbl.Columns["INH_ID"];
            dtbl.PrimaryKey = columns;
            #endregion
            // Returns an empty table keyed on INH_ID. The key compares strings under the table's
            // CaseSensitive setting, which is false by default, so IDs that differ only in letter
            // case, such as "ab" and "AB", collide.
            return dtbl;
        }

        /// <summary>
        /// 创建手工住院临柜式数据表（含费用详细信息）
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable CreateHandcraftJZLGExportDataTable()
        {
            ///创建数据表
            DataTable dtbl = new DataTable("HandcraftJZLGExport");
            // This builder repeats the inpatient export columns and key, but it has no HLWFZ
            // columns. It adds the per-payment columns Bill_CountPerPay, FEE_AMNTPERPAY and
            // PerPay_Summary, which are also in the approval table.
            DataColumn column = null;
            #region 创建数据列
            ///批次号
            column = new DataColumn();
            column.ColumnName = "EXP_BATCH_NO";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///诊断编号
            column = new DataColumn();
            column.ColumnName = "INH_ID";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///申报日期
            column = new DataColumn();
            column.ColumnName = "REPORT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///录入日期
            column = new DataColumn();
            column.ColumnName = "INPUT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// <summary>
            /// 单位代码
            /// <summary>
            column = new DataColumn();
            column.ColumnName = "UNIT_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// <summary>
            /// 单位名称
            /// </summary>
            column = new DataColumn();
            column.ColumnName = "UNIT_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///姓名
            column = new DataColumn();
            column.ColumnName = "PER_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///身份证号
            column = new DataColumn();
            column.ColumnName = "ID_CARD";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///医疗类别代码;
            column = new DataColumn();
            column.ColumnName = "M_CLASS";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///医疗类别名称;
            column = new DataColumn();
            column.ColumnName = "M_CLASS_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///重疾编码
            column = new DataColumn();
            column.ColumnName = "FEE_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///费用张数
            column = new DataColumn();
            column.ColumnName = "FEE_COUNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///费用日期
            column = new DataColumn();
            column.ColumnName = "FEE_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 入院时间
            column = new DataColumn();
            column.ColumnName = "INH_IN_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 出院时间
            column = new DataColumn();
            column.ColumnName = "INH_OUT_DATE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///住院类型
            column = new DataColumn();
            column.ColumnName = "INH_TYPE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);
            
            ///住院类型名称
            column = new DataColumn();
            column.ColumnName = "INH_TYPE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///转归方式
            column = new DataColumn();
            column.ColumnName = "INH_MODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///转归方式名称
            column = new DataColumn();
            column.ColumnName = "INH_MODE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            //医疗机构编号
            column = new DataColumn();
            column.ColumnName = "HOS_CODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///费用总额
            column = new DataColumn();
            column.ColumnName = "FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///西药费
            column = new DataColumn();
            column.ColumnName = "WEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///中药费
            column = new DataColumn();
            column.ColumnName = "CHINESE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///检查费
            column = new DataColumn();
            column.ColumnName = "CHECK_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///治疗费
            column = new DataColumn();
            column.ColumnName = "CURE_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///化验费
            column = new DataColumn();
            column.ColumnName = "TEST_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///材料费
            column = new DataColumn();
            column.ColumnName = "MATERIAL_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///其他费用
            column = new DataColumn();
            column.ColumnName = "OTHER_FEE_AMNT";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            ///异地就医备案类型
            column = new DataColumn();
            column.ColumnName = "OTHER_CITY_TYPE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///异地就医备案类型名称
            column = new DataColumn();
            column.ColumnName = "OTHER_CITY_TYPE_NAME";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///联系人
            column = new DataColumn();
            column.ColumnName = "Link_Man";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            ///联系人电话
            column = new DataColumn();
            column.ColumnName = "Link_Tel";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 条码
            column = new DataColumn();
            column.ColumnName = "BARCODE";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 是否购药
            column = new DataColumn();
            column.ColumnName = "WAIGOUFLAG";
            column.DataType = System.Type.GetType("System.String");
            dtbl.Columns.Add(column);

            /// 本次门急诊住院申请单据张数
            column = new DataColumn();
            // Bill_CountPerPay has no default, while the two per-payment amounts after it default
            // to 0, the same arrangement as in the approval table.
            column.ColumnName = "Bill_CountPerPay";
            column.DataType = System.Type.GetType("System.Decimal");
            dtbl.Columns.Add(column);

            /// 医疗费用总额
            column = new DataColumn();
            column.ColumnName = "FEE_AMNTPERPAY";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            /// 个人负担费用总额
            column = new DataColumn();
            column.ColumnName = "PerPay_Summary";
            column.DataType = System.Type.GetType("System.Decimal");
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);

            /// 电子单据信息
            column = new DataColumn();
            column.ColumnName = "ELEC_BILL_INFO";
            column.DataType = System.Type.GetType("System.String");
            // ELEC_BILL_INFO is a string column here, so its default 0 is stored as the text "0".
            // In the other two export tables this column has no default.
            column.DefaultValue = 0;
            dtbl.Columns.Add(column);
            #endregion
            #region 设置数据表主键
            // As in the inpatient export table, INH_ID is the sole key, so each counter-settled
            // record needs its own INH_ID.
            DataColumn[] columns = new DataColumn[1];
            // The key lookup by name ties this line to the INH_ID column added near the top. The
            // key is set last, while the table is still empty.
            columns[0] = dtbl.Columns["INH_ID"];
            dtbl.PrimaryKey = columns;
            #endregion
            // The caller gets a new, empty table. Nothing here adds rows or assigns serial
            // numbers.
            return dtbl;
        }

		#region 录入数据序列号

		/// <summary>
		/// 生成序列号
		/// </summary>
        /// <param name="dataTable">需要生成SerialNO的数据表</param>
		/// <param name="sAppTabNo">外部应用提供对应的最大序列号参照。</param>
        /// <param name="columnName">数据表SerialNO列的名称</param>
		/// <returns>生成的SerislNO</returns>
		public static string GetSerialNo(System.Data.DataTable dataTable,string columnName, string sAppTabNo)
		{
			// Each result is a letter prefix plus sAppTabNo, left-padded with '0' to 20 characters
			// in total. For example, prefix "C" with sAppTabNo "123" gives "C" +
			// "0000000000000000123". PadLeft never truncates, so if sAppTabNo is longer than 20
			// minus the prefix length, the result is longer than 20 characters.
			string SerialNO=string.Empty;
			// SerialNO holds only the letter prefix until the return statement. The numeric part
			// always comes from sAppTabNo, never from the existing rows.
			if(dataTable.Rows.Count>0)
			{
				//取出当前数据表的最大流水号
				System.Data.DataView dv=dataTable.DefaultView;
                // The filter and sort are set on the table's shared DefaultView, so any grid or
                // code bound to that view sees only the matching rows, in descending order, after
                // this call. The number is matched anywhere in the column (LIKE '%…%'). Single
                // quotes are doubled so they stay inside the filter's string literal. Other
                // characters in sAppTabNo, such as '%' or '*', are still read by LIKE as
                // wildcards.
                dv.RowFilter = string.Format("{0} like '%{1}%'", columnName, sAppTabNo == null ? null : sAppTabNo.Replace("'", "''"));
                // Descending order puts the largest serial number first, so dv[0] below is the row
                // whose letter prefix gets incremented.
                dv.Sort = string.Format("{0} DESC", columnName);
				
				// maxSerialNo is used only in the else branch. The method needs a non-null
				// dataTable and sAppTabNo: the table is read first, and sAppTabNo is padded in the
				// final return even though the filter accepts null. columnName goes into the
				// filter unquoted, so it must be a plain column name that the expression parser
				// accepts.
				string maxSerialNo=string.Empty;
				//如果数据表中还没有岗位登记号，则从A开始生成
				if(dv.Count==0)
				{
					// This branch runs when rows exist but none matches the filter. That includes
					// a table whose rows are all marked deleted, because Rows.Count still counts
					// them while the DefaultView hides them. With prefix "A" and sAppTabNo "123",
					// the result is "A" followed by "0000000000000000123", 20 characters in all.
					SerialNO="A";
				}
				//如果数据表中已效在登记号，则以最大流水号为基础生成下一个流水号
				else
				{
                    // A serial number is a run of leading letters followed by the zero-padded
                    // number, for example "B00000000000000000123".
                    maxSerialNo = dv[0][columnName].ToString();

					//计算字母前缀 "A"
                    // This copies the leading letters, stopping at the first non-letter character.
                    // For "B00000000000000000123" the prefix is "B". If the value is letters only,
                    // the loop never reaches break, SerialNO stays empty, and GetNextString turns
                    // it into "A".
                    for (int i = 0; i < maxSerialNo.Length; i++)
					{
                        // char.IsLetter accepts any Unicode letter, not only A to Z. Letters such
                        // as Chinese characters are copied into the prefix and then stepped by
                        // GetNextString like any other char.
                        if (!char.IsLetter(maxSerialNo, i))
						{
                            // SerialNO is still empty here, so += works as an assignment of the
                            // first i characters. For "AB000000000000000123" the loop stops at i =
                            // 2 and the prefix is "AB". If the value starts with a digit, i is 0,
                            // the prefix stays empty, and GetNextString yields "A".
                            SerialNO += maxSerialNo.Substring(0, i);
							// Only the first run of letters is taken, and letters after the digits
							// are ignored. The padding in the return line makes room for the
							// prefix: a two-letter prefix leaves 18 characters for sAppTabNo. A
							// prefix longer than 20 letters would make the width negative, and
							// PadLeft would throw an ArgumentOutOfRangeException.
							break;
						}
					}
                    // The prefix moves one step, for example "B" to "C" or "AZ" to "BA", so the
                    // new number sorts after the existing one for the same sAppTabNo.
                    SerialNO = GetNextString(SerialNO);//生成下一个登记号。
				
				}
			}
			else
			{
				// With an empty table there is nothing to compare against, so numbering starts at
				// prefix "A", the same as when no row matches the filter.
				SerialNO="A";
			}

            // 计算出的字母前缀的长度，用来计算后面数子的长度
            // 用0左补齐到总长度20
            return SerialNO + sAppTabNo.PadLeft(20 - SerialNO.Length, '0');
        }
		/// <summary>
		/// 对字符串顺序依次递增,如从A到B到C.....到Z再到AA，如果开始为""，即没有值，则返回 "A"
		/// </summary>
		/// <param name="startString">需要顺序递增的初始字符</param> 
		/// <returns>返回顺序后的递增字符串</returns>
		private static string GetNextString(string startString)
		{
			//如果为输入的startString为空，则返回从头开始，即 "A"
            if (string.IsNullOrEmpty(startString))
                return "A";

            // When the last character is not 'Z', only that character is raised by one char code,
            // so "A" becomes "B" and "AB" becomes "AC". The code does not check that the input
            // contains only letters.
            if (!startString.EndsWith("Z"))
            {
                // The character arithmetic works on the UTF-16 code and is then cast back to char,
                // so it follows code order and is not limited to the alphabet.
                return startString.Substring(0, startString.Length - 1) + ((char)(startString.Substring(startString.Length - 1, 1).ToCharArray()[0] + 1)).ToString();
            }

            // A trailing 'Z' wraps to 'A' and carries into the rest of the string, like adding one
            // in base 26. "AZ" becomes "BA", "Z" becomes "" + "A" = "AA", and "ZZ" becomes "AAA".
            // The empty-string case above ends the recursion.
            return GetNextString(startString.Substring(0, startString.Length - 1)) + "A";
		}
		#endregion

        /// <summary>
        /// XML对应的打印结果表
        /// </summary>
        /// <param name="dt">打印数据表格</param>
        /// <returns>返回打印数据表格</returns>
        public DataTable PrintDataTableCreate(DataTable dt)
        {
            #region 添加打印新增项，防止老用友报结算清单报打印报错
            // The passed table is changed in place and the same instance is returned. Columns that
            // already exist are left as they are, including their type and values, so the method
            // can be called more than once.
            DataColumn column = null;
            // A column added with a default is filled with that default in the rows already in the
            // table, so existing records print 0 for these fee columns.
            if (!dt.Columns.Contains("OUTDIAG_FEE"))
            {
                // Each missing column gets its own new DataColumn, because one instance can belong
                // to only one table. The shared variable only saves a declaration.
                column = new DataColumn();
                column.ColumnName = "OUTDIAG_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                // DefaultValue is set before Add, so when the column joins a table that already
                // has rows, those rows are filled with 0. Setting the default after Add would
                // affect only rows added later.
                column.DefaultValue = 0;
                // Contains and Add compare names in the same case-insensitive way. A table with a
                // column named "outdiag_fee" counts as already having OUTDIAG_FEE and does not get
                // a second one.
                dt.Columns.Add(column);
            }
            // Each check stands alone, so a table that already has some of these columns gets only
            // the missing ones. New columns are appended after all existing columns, in the order
            // of these checks.
            if (!dt.Columns.Contains("OUTDIAG_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "OUTDIAG_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            // For a table from CreateHandcraftExportDataTable, these service columns already
            // exist. This method leaves them as they are, so they keep that table's settings, with
            // no default and DBNull in unset rows.
            if (!dt.Columns.Contains("MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("EMERGEN_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "EMERGEN_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("EMERGEN_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "EMERGEN_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            // The county service columns finish the group filled with 0. For example, a table with
            // three existing rows ends with COUNTY_EMERGEN_MEDSERV_AMNT holding 0 in all three.
            if (!dt.Columns.Contains("COUNTY_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("COUNTY_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("COUNTY_EMERGEN_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_EMERGEN_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("COUNTY_EMERGEN_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_EMERGEN_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                column.DefaultValue = 0;
                dt.Columns.Add(column);
            }
            // From here on, added columns have no default, so rows already in the table get DBNull
            // in them. Only the ten columns above are filled with 0.
            if (!dt.Columns.Contains("COUNTY_EXPERT_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_EXPERT_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("COUNTY_EXPERT_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "COUNTY_EXPERT_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            // The one-level service columns are added without a default. On a table with existing
            // rows, casting one of them to decimal without a DBNull check throws an
            // InvalidCastException.
            if (!dt.Columns.Contains("ONELEVEL_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_MEDSERV_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EXPERT_MEDSERV_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_MEDSERV_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EXPERT_MEDSERV_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            // The TCM columns are added in the same order as in the outpatient export table: every
            // level's FEE column first, then the AMNT columns starting at ONELEVEL_TCM_AMNT.
            if (!dt.Columns.Contains("ONELEVEL_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("TERTIARY_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "TERTIARY_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EXPERT_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_EXPERT_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_EXPERT_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EMERGEN_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_EMERGEN_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_EMERGEN_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("TERTIARY_EMERGEN_TCM_FEE"))
            {
                column = new DataColumn();
                column.ColumnName = "TERTIARY_EMERGEN_TCM_FEE";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            // An AMNT column is added independently of its FEE column. A table that already had
            // ONELEVEL_TCM_FEE but not ONELEVEL_TCM_AMNT gains only the second, with DBNull in its
            // existing rows.
            if (!dt.Columns.Contains("ONELEVEL_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("TERTIARY_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "TERTIARY_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EXPERT_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_EXPERT_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_EXPERT_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "ONELEVEL_EMERGEN_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("SECONDARY_EMERGEN_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "SECONDARY_EMERGEN_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            if (!dt.Columns.Contains("TERTIARY_EMERGEN_TCM_AMNT"))
            {
                column = new DataColumn();
                column.ColumnName = "TERTIARY_EMERGEN_TCM_AMNT";
                column.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(column);
            }
            #endregion
            // The same DataTable instance that was passed in is returned, so the caller's
            // reference and the return value point to one changed table. A null dt fails at the
            // first Contains call with a NullReferenceException.
            return dt;
        }
    }
}
