/*
 * Builds the ADO.NET DataTable layouts for hand-entered fee records and their exports, adds
 * missing print columns to an existing table, and derives letter-prefixed serial numbers. Each
 * Create method starts from a new DataTable, appends typed columns in a fixed order, and sets
 * defaults on some of them; two layouts get a one-column primary key. PrintDataTableCreate instead
 * changes the caller's table, adding only the fee columns it lacks. GetSerialNo filters and sorts
 * a table's DefaultView, advances the letter prefix of the highest match through GetNextString,
 * and pads the number to twenty characters. The class has no fields, so calls share no state.
 */
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using System;
using System.Linq;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 手工信息数据表结构
    /// </summary>
    public class VALLENORHandcraftDataTableInfo
    {
        /// <summary>
        /// 创建换工审核手工信息表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateVALLENORHandcraftApproveDataTable()
        {
            // Overload for lost-card (GS) records. It stores the enum's numeric value as text in
            // the ISGS column's default.
            return CreateVALLENORHandcraftApproveDataTable(Convert.ToInt32(VALLENORTypeEnum.GS).ToString());
        }
        /// <summary>
        /// 创建换工审核手工信息表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateVALLENORHandcraftApproveDataTable(string _ISGS)
        {
            // Each call returns a new, empty table with no rows, so callers can fill or change it
            // without affecting tables returned by earlier calls. HandcraftApprove is the name the
            // table carries if it is later added to a DataSet or written out as XML. Adding two
            // tables with the same name to one DataSet raises DuplicateNameException.
            DataTable mydt = new DataTable("HandcraftApprove");
            // One variable serves every column, but each block first assigns it a fresh DataColumn
            // and only then sets properties. A DataColumn can belong to only one table, and adding
            // an instance that is already in the collection raises an exception. Leaving out the
            // new DataColumn() line in any block would therefore make the method throw instead of
            // adding a column.
            DataColumn dc = null;
            #region 必填项
            // Columns are appended in the order written, and each one gets the next ordinal: SN is
            // 0, PsnSN is 1, IDCard is 2, and so on. Code that reads a row by index rather than by
            // name depends on this order. Inserting a column in the middle shifts every later
            // ordinal, while appending at the end leaves the earlier ones unchanged.
            dc = new DataColumn();
            dc.ColumnName = "SN";
            // Type.GetType with a core type name such as System.Decimal resolves to the same type
            // as typeof(decimal). SN is Decimal here, while every HandcraftExport layout types its
            // SN as String. SN values therefore have different types in the two kinds of table,
            // and a copy between them has to convert.
            dc.DataType = System.Type.GetType("System.Decimal");
            // Adding a second column under a name the collection already holds raises
            // DuplicateNameException, so every ColumnName in this method must differ from all the
            // others.
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PsnSN";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "IDCard";
            dc.DataType = System.Type.GetType("System.String");
            // A String column without a DefaultValue starts each new row as DBNull, not as an
            // empty string. Reading such a value with ToString gives an empty string, while a
            // direct cast to string throws InvalidCastException. In this table only Medi_Org_Name
            // defaults to an empty string.
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Psn_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // MaxLength is left at its default on every String column here, so no length limit
            // applies. No list of allowed values is enforced either, so Sex and the other text
            // fields accept whatever the filling code supplies.
            dc.ColumnName = "Sex";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Age";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "MedicalRecordNo";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.ColumnName = "MedPsnType";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // DECLARE_CORP is typed Decimal, while SSN, Corp_Name and their _Belong pair are
            // strings. It has no default, so it stays DBNull until it is assigned, and numeric
            // reads of it need a DBNull check.
            dc.ColumnName = "DECLARE_CORP";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SSN";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Corp_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // SSN_Belong and Corp_Name_Belong form a second code-and-name pair beside SSN and
            // Corp_Name. Nothing in the table links the two pairs or checks them against each
            // other, so keeping them consistent is left to the code that fills the row.
            dc.ColumnName = "SSN_Belong";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Corp_Name_Belong";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Medi_Org";
            dc.DataType = System.Type.GetType("System.String");
            // New rows get this fixed organisation code unless the caller sets one. The same code
            // is the HOS_CODE default in the export tables.
            dc.DefaultValue = "66666666";
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Medi_Org has a fixed code as its default, but its name column gets only an
            // empty-string default. A row that keeps the default code therefore has a blank
            // Medi_Org_Name rather than DBNull, and it has no name to match the code unless one is
            // set.
            dc.ColumnName = "Medi_Org_Name";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "";
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Medical_Type, BB_HOS, WB_HOS, Area_Flag and Other_Cities_Type are each followed by a
            // _Name column. None of these ten columns has a default, and the table does not check
            // that a code agrees with its name, so code that sets one of a pair must also set the
            // other.
            dc.ColumnName = "Medical_Type";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Medical_Type_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // WB_FEE is typed String, unlike the *_FEE_AMNT columns, which are Decimal. Adding it
            // to a sum needs parsing and a DBNull check, and it is not covered by any default of
            // 0.
            dc.ColumnName = "WB_FEE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BB_HOS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BB_HOS_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WB_HOS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WB_HOS_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Area_Flag";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Area_Flag_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // The export layouts have OTHER_CITY_TYPE, OTHER_CITY_TYPE_NAME, PER_NAME and ID_CARD
            // where this table has Other_Cities_Type, Other_Cities_Type_Name, Psn_Name and IDCard.
            // A copy that matches only identical column names would pass over all of these, so
            // moving data between the tables needs an explicit map of names.
            dc.ColumnName = "Other_Cities_Type";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Other_Cities_Type_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Dates in this table are strings. A DataView sort or a RowFilter comparison on them
            // compares text, so the order is chronological only if the stored format sorts
            // character by character in date order.
            dc.ColumnName = "Diag_Start_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Diag_End_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // Day counts and fee amounts with DefaultValue 0 start at 0. Decimal columns without a
            // default, such as Age and the THREE_/TWO_/ONE_ count and amount columns, start as
            // DBNull, so reading them needs a DBNull check.
            dc = new DataColumn();
            dc.ColumnName = "Diag_Total_Days";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Neither Diag_Total_Days nor Inh_Total_Days has an Expression, so the day counts are
            // not derived from the start and end dates. Nothing keeps a count in step with its
            // dates; the code that fills the row has to set both.
            dc.ColumnName = "Inh_Start_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_End_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_Fee_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_Total_Days";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // FEE_CODE has no default in this table, while the HandcraftExport layouts default it
            // to "12345". A row here starts as DBNull in this column, and a value copied from it
            // into an export row replaces the export's default.
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // A new claim counts as one bill unless it is set otherwise.
            dc = new DataColumn();
            dc.ColumnName = "Bill_Count";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 1;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // FEE_AMNT starts at 0 here, but in the four HandcraftExport layouts it has no default
            // and starts as DBNull. Code that reads FEE_AMNT from rows of either kind cannot
            // assume the same starting value.
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            // Refuse_Summary holds a decimal even though its name suggests text.
            dc = new DataColumn();
            dc.ColumnName = "Refuse_Summary";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Brief";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // The breakdown columns from WEST_FEE_AMNT to MEDSRV_FEE_AMNT all start at 0. No
            // column has an Expression, so FEE_AMNT is not kept equal to their sum. For example, a
            // row with WEST_FEE_AMNT set to 30 and CURE_FEE_AMNT set to 20 still shows FEE_AMNT 0
            // until it is set to 50.
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            // Of the export layouts, only CreateSYInHHandcraftExportDataTable has a column with
            // the name MEDSRV_FEE_AMNT. An export that uses another layout has no place for this
            // value under the same name.
            dc.ColumnName = "MEDSRV_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Link_Man and Link_Tel are Strings under the same names in every export layout,
            // including the batch layout, so they can be copied by name.
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ISGS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            // DefaultValue is set after the column is added, which still works for rows created
            // later. Every new row gets _ISGS unless it is overwritten. A null _ISGS gives DBNull
            // as the default.
            dc.DefaultValue = _ISGS;

            #endregion

            #region 不用了
            // BARCODE and OutHosp_Names sit in a region of their own but are still added. They
            // take ordinals between ISGS and GS_ID and exist in every row, so removing them would
            // shift the ordinals of all the columns after them.
            dc = new DataColumn();
            dc.ColumnName = "BARCODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "OutHosp_Names";
            dc.DataType = System.Type.GetType("System.String");
            // The numeric default 0 is stored as the string "0" because the column is typed
            // String.
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
            #endregion

           // From GS_ID to the end of the method, no column gets a default, so each starts as
           // DBNull. GS_ID also appears under the same name and type in the two GS export layouts.
           dc = new DataColumn();
            dc.ColumnName = "GS_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SPECIAL";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // BABY_COUNT is typed String even though it holds a count. Numeric use needs parsing
            // and a DBNull check, and its values sort as text, so "10" comes before "9".
            dc = new DataColumn();//新生儿数量
            dc.ColumnName = "BABY_COUNT";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//困难人群标记
            dc.ColumnName = "IS_DIFFICULT";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // ELECTRONICINVOICE is a single String column. The SY export layouts have a column
            // named ELEC_BILL_INFO, so a copy between the tables cannot rely on matching names
            // here.
            dc = new DataColumn();//电子发票（代码+号码）
            dc.ColumnName = "ELECTRONICINVOICE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//医院级别
            dc.ColumnName = "HOS_LEVEL_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // Eighteen Decimal columns follow: the prefixes THREE_, TWO_ and ONE_, each with
            // NORMAL, PRO and EMERGENCY, and each of those with a COUNT and an AMNT. These names
            // do not match the ONELEVEL_/SECOND_/THIRD_ columns of the SY outpatient export or the
            // columns PrintDataTableCreate adds, so moving values between them needs an explicit
            // map.
            dc = new DataColumn();
            dc.ColumnName = "THREE_NORMAL_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THREE_NORMAL_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THREE_PRO_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THREE_PRO_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "THREE_EMERGENCY_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THREE_EMERGENCY_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "TWO_NORMAL_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TWO_NORMAL_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "TWO_PRO_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TWO_PRO_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "TWO_EMERGENCY_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TWO_EMERGENCY_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "ONE_NORMAL_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ONE_NORMAL_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "ONE_PRO_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ONE_PRO_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

             dc = new DataColumn();
            dc.ColumnName = "ONE_EMERGENCY_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ONE_EMERGENCY_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            #region 设置主键
            // SN is the key. Adding a row with a duplicate SN, or leaving SN null, raises a
            // constraint exception. Rows.Find works on SN.
            mydt.PrimaryKey = new DataColumn[] { mydt.Columns["SN"] };
            #endregion

            // The key is in place before the table is returned, so even the first row added is
            // checked for a unique, non-null SN.
            return mydt;
        }

        #region 换工生成临时信息表

        /// <summary>
        /// 创建换工正常挂失手工导出数据结构
        /// </summary>
        /// <returns></returns>
        public DataTable CreateGSNormalHandcraftExportDataTable()
        {
            // This is the outpatient GS export layout. Like the other export layouts, the table is
            // named HandcraftExport, so two of these tables cannot be held in one DataSet under
            // that name. No primary key is set, so rows with the same SN or DIAG_HAND_ID are
            // accepted.
            DataTable mydt = new DataTable("HandcraftExport");
            DataColumn dc = null;

        // The identity block from EXP_BATCH_NO to M_CLASS_NAME is all String, SN included, and
        // none of its columns has a default. Any value left unset is DBNull when the row is
        // exported.
        dc = new DataColumn();
            dc.ColumnName = "EXP_BATCH_NO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "DIAG_HAND_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            // SN is text here. A decimal SN from the approval table is converted to text when
            // copied, and sorting on this column compares strings, so "10" comes before "9".
            dc = new DataColumn();
            dc.ColumnName = "SN";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "REPORT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
           
            dc = new DataColumn();
            dc.ColumnName = "INPUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PER_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
           
            dc = new DataColumn();
            dc.ColumnName = "ID_CARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // Every exported row carries this fee code by default. FEE_COUNT likewise defaults to
            // one bill.
            dc = new DataColumn();
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "12345";
            mydt.Columns.Add(dc);
           


            dc = new DataColumn();
            dc.ColumnName = "FEE_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 1;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // The column is spelled FEE_DATE here and in the batch layout, but Fee_Date in the GS
            // inpatient, SY inpatient and SY outpatient layouts. Code that builds one row type for
            // several layouts has to allow for both spellings.
            dc.ColumnName = "FEE_DATE";//就诊（挂失）时间
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // HOS_CODE defaults to the same code in all four HandcraftExport layouts. The batch
            // layout's HOS_CODE has no default and starts as DBNull.
            dc.ColumnName = "HOS_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "66666666";
            
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Medi_Org_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // OUT_HOS_NAME appears in all four HandcraftExport layouts but not in the batch
            // layout.
            dc = new DataColumn();//院外机构
            dc.ColumnName = "OUT_HOS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // SPEC_ID and GS_ID appear only in the two GS layouts. The SY layouts leave them out,
            // so code shared between the layouts has to check Columns.Contains before writing
            // them.
            dc = new DataColumn();//特殊病标识
            dc.ColumnName = "SPEC_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//挂失证明ID
            dc.ColumnName = "GS_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // FEE_AMNT and CURE_FEE_AMNT have no default, unlike the other fee columns. They start
            // as DBNull, so any sum over them must handle DBNull.
            dc = new DataColumn();
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            // Only this layout carries TOTAL_FEE. It defaults to 0 and is not computed from the
            // fee columns in this table.
            dc = new DataColumn();
            dc.ColumnName = "TOTAL_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // UPDATE_DATE and REPORT_AGAIN_DATE are Strings with no default, so they stay DBNull
            // unless the filling code sets them. As with the other dates, their sort order comes
            // from comparing text.
            dc.ColumnName = "UPDATE_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "REPORT_AGAIN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Sign_Flag and BP_ID appear in all four HandcraftExport layouts but not in the batch
            // layout.
            dc.ColumnName = "Sign_Flag";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BP_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Input_ID and VER_ID are the last two columns of both GS layouts and of the SY
            // outpatient layout. In the SY inpatient layout they come just before ELEC_BILL_INFO.
            dc.ColumnName = "Input_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "VER_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
           
            // No primary key is set, so calling Rows.Find on this table throws
            // MissingPrimaryKeyException. Lookups need Select or a DataView filter instead.
            return mydt;
        }
        /// <summary>
        /// 创建换工住院手工信息导出表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateGSInHHandcraftExportDataTable()
        {
            // The inpatient GS layout shares its table name, identity block, FEE_CODE and HOS_CODE
            // defaults, and fee breakdown with the outpatient GS layout. It drops FEE_DATE and
            // TOTAL_FEE and adds CASE_CODE, the Inh_ date, type and mode columns, Out_MODE, and
            // the Diag_ columns.
            DataTable mydt = new DataTable("HandcraftExport");
            DataColumn dc = null;
            #region 必填项
           // The identity block matches the outpatient GS layout column for column, in the same
           // order and with the same types, so code that fills these columns can serve both
           // layouts.
           dc = new DataColumn();
            dc.ColumnName = "EXP_BATCH_NO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "DIAG_HAND_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "SN";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "REPORT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "INPUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "UNIT_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "UNIT_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "PER_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "ID_CARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "M_CLASS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "M_CLASS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            
            // The "12345" FEE_CODE default and the one-bill FEE_COUNT default here are the same as
            // in the outpatient GS layout.
            dc = new DataColumn();
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "12345";
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "FEE_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 1;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CASE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Inh_In_Date, Inh_Out_Date, Fee_Date and First_IN_DATE are separate text columns. No
            // check ties them to one another, so their order and format are left to the caller.
            dc.ColumnName = "Inh_In_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "Inh_Out_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Fee_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "First_IN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // Inh_Type, Inh_Mode and Out_MODE are single code columns with no _NAME partner here.
            // The batch layout, by contrast, pairs INH_TYPE and INH_MODE with name columns.
            dc.ColumnName = "Inh_Type";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_Mode";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Out_MODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            

            dc = new DataColumn();
            dc.ColumnName = "Diag_Type";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Diag_Info";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "HOS_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "66666666";
            mydt.Columns.Add(dc);



            dc = new DataColumn();
            dc.ColumnName = "Medi_Org_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//院外机构
            dc.ColumnName = "OUT_HOS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//特殊病标识
            dc.ColumnName = "SPEC_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // GS_ID has the same name and type as in the approval table, so it can be copied
            // straight across.
            dc = new DataColumn();//挂失证明ID
            dc.ColumnName = "GS_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            // As in the outpatient GS layout, FEE_AMNT and CURE_FEE_AMNT have no default. A new
            // row with only WEST_FEE_AMNT set to 50 has those two columns as DBNull and the other
            // five breakdown columns at 0. Calling Convert.ToDecimal on either DBNull column
            // throws InvalidCastException.
            dc = new DataColumn();
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UPDATE_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "REPORT_AGAIN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Sign_Flag";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BP_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #region 新增字段

            // Input_ID and VER_ID sit in their own region but are added like the rest, as the last
            // two columns of this layout.
            dc = new DataColumn();
            dc.ColumnName = "Input_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "VER_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #endregion

            #endregion

            // Like the outpatient GS layout, the table comes back without a primary key.
            return mydt;
        }

        /// <summary>
        /// 创建换工住院手工信息导出表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateSYInHHandcraftExportDataTable()
        {
            // The SY inpatient layout keeps the shared identity block but inserts ICCARD after
            // ID_CARD. It has no SPEC_ID or GS_ID, carries a longer fee breakdown, and ends with
            // ELEC_BILL_INFO.
            DataTable mydt = new DataTable("HandcraftExport");
            DataColumn dc = null;
            #region 必填项
           dc = new DataColumn();
            dc.ColumnName = "EXP_BATCH_NO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "DIAG_HAND_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "SN";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "REPORT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "INPUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "UNIT_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "UNIT_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "PER_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "ID_CARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            // ICCARD sits between ID_CARD and M_CLASS, so M_CLASS and every column after it within
            // the identity block are one ordinal later than in the GS layouts.
            dc = new DataColumn();
            dc.ColumnName = "ICCARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "M_CLASS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "M_CLASS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "12345";
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "FEE_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 1;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CASE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_In_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Inh_Out_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Fee_Date";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // CHILD_NUM and IS_DIFFICULT are Strings with no default. IS_DIFFICULT has the same
            // name and type in the approval table, so it can be copied without conversion.
            dc.ColumnName = "CHILD_NUM";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "IS_DIFFICULT";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // Unlike the GS inpatient layout, this one has no First_IN_DATE, Inh_Type, Out_MODE,
            // Diag_Type or Diag_Info columns. Code shared between the two layouts must check
            // Columns.Contains before writing any of them.
            dc = new DataColumn();
            dc.ColumnName = "Inh_Mode";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "HOS_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "66666666";
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Medi_Org_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//院外机构
            dc.ColumnName = "OUT_HOS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            // FEE_AMNT again has no default and starts as DBNull, and, as in the other
            // HandcraftExport layouts, it is not computed from the breakdown columns.
            dc = new DataColumn();
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            // This is left without a default like CURE_FEE_AMNT in the other layouts, so it starts
            // as DBNull while the other fee columns start at 0.
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//手术
            // The breakdown here goes beyond the GS set with columns from OPER_FEE_AMNT to
            // DELI_FEE_AMNT. Of the nineteen breakdown columns after FEE_AMNT, all except
            // CURE_FEE_AMNT start at 0.
            dc.ColumnName = "OPER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//输血费
            dc.ColumnName = "BLOOD_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//输氧费
            dc.ColumnName = "OXY_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//护理费
            dc.ColumnName = "NURS_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//诊察费
            dc.ColumnName = "DIAG_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//床位费
            dc.ColumnName = "BED_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//麻醉费
            dc.ColumnName = "ANES_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//器械费
            dc.ColumnName = "WARM_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//取暖费
            dc.ColumnName = "ACCO_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//空调费
            dc.ColumnName = "AIRCON_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//外送费
            dc.ColumnName = "DELI_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();//诊查费
            // MEDSRV_FEE_AMNT is also in the approval table under the same name and type, and both
            // start at 0.
            dc.ColumnName = "MEDSRV_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//其他
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UPDATE_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "REPORT_AGAIN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Sign_Flag";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BP_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #region 2012-11-09 扩展住院信息对批次信息的采集

            // Input_ID and VER_ID are Strings with no default. In this layout they are followed by
            // ELEC_BILL_INFO.
            dc = new DataColumn();
            dc.ColumnName = "Input_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "VER_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #endregion

            #endregion

            dc = new DataColumn();
            // ELEC_BILL_INFO is added outside the regions as the last column, after VER_ID. The SY
            // outpatient layout also ends with a String column of this name.
            dc.ColumnName = "ELEC_BILL_INFO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // No primary key is set, so duplicate rows are accepted and Rows.Find cannot be used.
            return mydt;
        }


        /// <summary>
        /// 创建换工门诊挂失，重特大疾病导出表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateSYNormalHandcraftExportDataTable()
        {
            // The SY outpatient layout shares the identity block, with ICCARD. It has a single
            // Fee_Date instead of inpatient dates, adds the PK_ and OTHER_ fee-type strings and a
            // block of tiered medical-service columns, and ends with ELEC_BILL_INFO. Like the
            // other HandcraftExport layouts, it has no key.
            DataTable mydt = new DataTable("HandcraftExport");
            DataColumn dc = null;
            #region 必填项

        dc = new DataColumn();
            dc.ColumnName = "EXP_BATCH_NO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "DIAG_HAND_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SN";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "REPORT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
           
            dc = new DataColumn();
            dc.ColumnName = "INPUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PER_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
           
            dc = new DataColumn();
            dc.ColumnName = "ID_CARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            // As in the SY inpatient layout, ICCARD follows ID_CARD here.
            dc = new DataColumn();
            dc.ColumnName = "ICCARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "12345";
            mydt.Columns.Add(dc);
           


            dc = new DataColumn();
            dc.ColumnName = "FEE_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 1;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // This layout has one Fee_Date column and none of the inpatient date, type or mode
            // columns.
            dc.ColumnName = "Fee_Date";//就诊（挂失）时间
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AREA_FLAG_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "HOS_CODE";
            dc.DataType = System.Type.GetType("System.String");
            dc.DefaultValue = "66666666";
            
            mydt.Columns.Add(dc);

            #region 17-06-10 五保户费用类型相关
            dc = new DataColumn();
            // PK_FEE and OTHER_FEE are typed String, while the *_FEE_AMNT columns are Decimal.
            // With no default they start as DBNull, so any arithmetic on them needs parsing and a
            // DBNull check.
            dc.ColumnName = "PK_FEE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PK_MI_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_MI_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            #endregion

            dc = new DataColumn();
            dc.ColumnName = "Medi_Org_Name";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();//院外机构
            dc.ColumnName = "OUT_HOS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // FEE_AMNT has no default here either, so it starts as DBNull while the breakdown
            // columns start at 0.
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();//手术费用
            // The breakdown is the same as in the SY inpatient layout except for MEDSRV_FEE_AMNT,
            // which this layout does not have. Of the eighteen breakdown columns, all except
            // CURE_FEE_AMNT start at 0.
            dc.ColumnName = "OPER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
            

            dc = new DataColumn();//输血费
            dc.ColumnName = "BLOOD_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
           
            dc = new DataColumn();//输氧费
            dc.ColumnName = "OXY_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "NURS_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "DIAG_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "BED_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ANES_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "WARM_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ACCO_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "AIRCON_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DELI_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
            

            #region 新增字段
            dc = new DataColumn();
            // Twenty-seven columns follow in nine groups: the tiers ONELEVEL_, SECOND_ and THIRD_,
            // each with a plain, an EMERGEN_ and an expert variant. Each group has a FEE and an
            // AMNT, both Decimal defaulting to 0, and an MI_CODE String. PrintDataTableCreate
            // checks for six of these names and skips them when this table is passed in.
            dc.ColumnName = "ONELEVEL_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
            dc = new DataColumn();
            // Each MI_CODE column is a String with no default. In a new row, a group's FEE and
            // AMNT therefore start at 0 while its code starts as DBNull.
            dc.ColumnName = "ONELEVEL_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EXPERT_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EXPERT_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "ONELEVEL_EXPERT_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SECOND_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SECOND_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SECOND_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SECOND_EMERGEN_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "SECOND_EMERGEN_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SECOND_EMERGEN_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            

            dc = new DataColumn();
            dc.ColumnName = "SECOND_EXPERT_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SECOND_EXPERT_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SECOND_EXPERT_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "THIRD_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "THIRD_EMERGEN_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_EMERGEN_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_EMERGEN_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // The third-tier expert group is spelled THIRD_EXP_, while the other two tiers use
            // EXPERT_. Code that builds names from a tier prefix plus EXPERT_ will not find these
            // three columns.
            dc.ColumnName = "THIRD_EXP_MEDSERV_FEE";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_EXP_MEDSERV_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "THIRD_EXP_MEDSERV_MI_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            #endregion
           
            dc = new DataColumn();
            dc.ColumnName = "UPDATE_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "REPORT_AGAIN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);


            dc = new DataColumn();
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Sign_Flag";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BP_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Input_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "VER_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #region 2017-11-27 电子票据相关
            dc = new DataColumn();
            // ELEC_BILL_INFO is the last column here, as in the SY inpatient layout, and it has
            // the same name and type.
            dc.ColumnName = "ELEC_BILL_INFO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);
            #endregion

            #endregion

            // No primary key is set, so the same SN can appear in more than one row.
            return mydt;
        }

        /// <summary>
        /// 创建换工住院手工信息批次导出表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateVALLENORHandcraftInhsExportDataTable()
        {
            // The batch inpatient layout is named HandcraftInhsExport, is keyed on INH_ID, and has
            // no SN or DIAG_HAND_ID column. Its defaults differ from the other exports: FEE_CODE
            // and HOS_CODE have none, FEE_COUNT starts at 0, and every fee column, FEE_AMNT and
            // CURE_FEE_AMNT included, starts at 0.
            DataTable mydt = new DataTable("HandcraftInhsExport");
            DataColumn dc = null;

            dc = new DataColumn();
            dc.ColumnName = "EXP_BATCH_NO";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // INH_ID becomes the key at the end of the method. A row added without an INH_ID, or
            // with one already in the table, is rejected with a constraint exception.
            dc.ColumnName = "INH_ID";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "REPORT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INPUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "UNIT_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PER_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ID_CARD";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "M_CLASS_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // FEE_CODE has no default here, unlike the "12345" default in the HandcraftExport
            // layouts, so it starts as DBNull.
            dc.ColumnName = "FEE_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FEE_COUNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            // FEE_COUNT starts at 0 here, not at 1 as in the HandcraftExport layouts, so a row
            // that never sets it records no bills.
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FEE_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INH_IN_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INH_OUT_DATE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // INH_TYPE and INH_MODE each have a _NAME partner column here. The GS inpatient layout
            // has Inh_Type and Inh_Mode without names.
            dc.ColumnName = "INH_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INH_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INH_MODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "INH_MODE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // HOS_CODE has no default in this layout and starts as DBNull.
            dc.ColumnName = "HOS_CODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // FEE_AMNT starts at 0 here, like the breakdown columns. In a new row,
            // Convert.ToDecimal gives 0 for all eight fee columns instead of throwing on DBNull.
            dc.ColumnName = "FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CHINESE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CHECK_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CURE_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "TEST_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "MATERIAL_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_FEE_AMNT";
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.DefaultValue = 0;
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "OTHER_CITY_TYPE_NAME";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Man";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Link_Tel";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            // BARCODE and WAIGOUFLAG are the last two columns. Both are Strings with no default.
            dc.ColumnName = "BARCODE";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WAIGOUFLAG";
            dc.DataType = System.Type.GetType("System.String");
            mydt.Columns.Add(dc);

            #region 设置主键
            // Setting PrimaryKey makes INH_ID reject DBNull and duplicate values, and it lets
            // Rows.Find look rows up by the INH_ID string.
            mydt.PrimaryKey = new DataColumn[] { mydt.Columns["INH_ID"] };
            #endregion

            // The key is set before the table is returned, so every row the caller adds is checked
            // against it.
            return mydt;
        }

        #endregion

        #region 创建打印数据Table

        /// <summary>
        /// 补全打印所需的费用列
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DataTable PrintDataTableCreate(DataTable dt)
        {
            // dt is changed in place, and the same reference is returned, so the caller's table
            // gains the columns whether or not the return value is used. A null dt throws
            // NullReferenceException at the first Contains check.
            DataColumn dc = null;
            // When a column with a default is added to a table that already has rows, those rows
            // are filled with the default. The first group defaults to 0.
            if (!dt.Columns.Contains("OUTDIAG_FEE"))
            {
                // Each column is created only when no column of that name exists. A second call
                // adds nothing, and a column the table already has keeps its own type and default.
                // For example, a table from CreateSYNormalHandcraftExportDataTable already has the
                // six ONELEVEL_ FEE and AMNT columns, decimal with default 0, so those checks skip
                // them.
                dc = new DataColumn();
                dc.ColumnName = "OUTDIAG_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("OUTDIAG_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "OUTDIAG_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("MEDSERV_FEE"))
            {
                // MEDSERV_FEE and MEDSERV_AMNT are different names from the MEDSRV_FEE_AMNT column
                // of the approval and SY inpatient layouts. That column does not satisfy these
                // checks, and both columns are added next to it.
                dc = new DataColumn();
                dc.ColumnName = "MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("EMERGEN_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "EMERGEN_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("EMERGEN_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "EMERGEN_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("COUNTY_MEDSERV_FEE"))
            {
                // The COUNTY_ pairs follow the same FEE/AMNT pattern as the plain and EMERGEN_
                // pairs above. When added, these first ten columns all default to 0.
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("COUNTY_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("COUNTY_EMERGEN_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_EMERGEN_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("COUNTY_EMERGEN_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_EMERGEN_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dc.DefaultValue = 0;
                dt.Columns.Add(dc);
            }
            // The COUNTY_EXPERT pair and all columns from here on have no default. Existing and
            // new rows hold DBNull in them rather than 0.
            if (!dt.Columns.Contains("COUNTY_EXPERT_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_EXPERT_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("COUNTY_EXPERT_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "COUNTY_EXPERT_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
           
            #region 新的字段
           

            // When a table does not have them, these ONELEVEL_ columns are added with no default.
            // The SY outpatient layout defines the same names with default 0, so the same column
            // can start as 0 or as DBNull depending on which table was passed in.
            if (!dt.Columns.Contains("ONELEVEL_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);

            }
            if (!dt.Columns.Contains("ONELEVEL_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EMERGEN_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_MEDSERV_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EXPERT_MEDSERV_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_MEDSERV_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EXPERT_MEDSERV_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_TCM_FEE"))
            {
                // The TCM fee columns number eight: the three tiers, an EXPERT_ variant for
                // ONELEVEL_ and SECONDARY_ only, and an EMERGEN_ variant for all three tiers. All
                // eight are Decimal with no default.
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("TERTIARY_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "TERTIARY_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EXPERT_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_EXPERT_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_EXPERT_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EMERGEN_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_EMERGEN_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_EMERGEN_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("TERTIARY_EMERGEN_TCM_FEE"))
            {
                dc = new DataColumn();
                dc.ColumnName = "TERTIARY_EMERGEN_TCM_FEE";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }

            if (!dt.Columns.Contains("ONELEVEL_TCM_AMNT"))
            {
                // The TCM amount columns repeat the eight fee names with _AMNT in place of _FEE,
                // again with no default. Neither set is computed from the other; both only store
                // values.
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("TERTIARY_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "TERTIARY_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EXPERT_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EXPERT_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_EXPERT_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_EXPERT_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("ONELEVEL_EMERGEN_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "ONELEVEL_EMERGEN_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("SECONDARY_EMERGEN_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "SECONDARY_EMERGEN_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            if (!dt.Columns.Contains("TERTIARY_EMERGEN_TCM_AMNT"))
            {
                dc = new DataColumn();
                dc.ColumnName = "TERTIARY_EMERGEN_TCM_AMNT";
                dc.DataType = System.Type.GetType("System.Decimal");
                dt.Columns.Add(dc);
            }
            #endregion

            // The method returns the table it was given, not a copy, so the return value and the
            // argument are the same object.
            return dt;
        }

        #endregion

        #region 获取住院号，门诊号

        /// <summary>
        /// 获取生成的业务号
        /// </summary>
        /// <param name="dataTable">所要查询的表</param>
        /// <param name="columnName">所要查询的列的名称</param>
        /// <param name="sAppTabNo">传入的业务号</param>
        /// <returns></returns>
        public static string GetSerialNo(DataTable dataTable, string columnName, string sAppTabNo)
        {
            // The local variable has the same name as the method, which C# allows. It first
            // gathers the letter prefix and then becomes the whole serial number. A null dataTable
            // throws at Rows.Count before anything else runs.
            string GetSerialNo = string.Empty;
            // An empty table skips the filter and starts the prefix at "A". The same happens when
            // the filter below matches nothing.
            if (dataTable.Rows.Count > 0)
            {
                // DefaultView is shared with anything else bound to this table. The filter and
                // sort set here stay on it after the method returns.
                DataView dataView = dataTable.DefaultView;
                // The match is a substring match, so any value that contains sAppTabNo anywhere
                // counts, not only values that end with it. sAppTabNo is placed into the filter
                // expression as is.
                dataView.RowFilter = string.Format("{0} like '%{1}%'", columnName, sAppTabNo);
                // The sort compares text, not numbers. Row 0 is the value that sorts highest by
                // its leading letters, and its prefix is the one that gets advanced.
                dataView.Sort = string.Format("{0} DESC", columnName);

                string sInh_ID = string.Empty;
                // Rows whose columnName value is DBNull never match a LIKE filter, so a table
                // whose rows have no value in that column also ends up here. A null sAppTabNo is
                // formatted as an empty string, which turns the filter into '%%' and matches every
                // non-null row.
                if (dataView.Count == 0)
                {
                    // With sAppTabNo "123", this path gives "A" followed by sixteen zeros and then
                    // "123", twenty characters in all.
                    GetSerialNo = "A";
                }
                else
                {
                    // ToString lets a non-string column work too. A decimal 1230 becomes "1230",
                    // whose first character is not a letter, so the prefix found below is empty
                    // and the next prefix is "A".
                    sInh_ID = dataView[0][columnName].ToString();
                    string str = sInh_ID.IndexOf("0") >= 0 ? sInh_ID.Substring(0, sInh_ID.IndexOf("0")) : sInh_ID;
                    // This collects the run of leading letters, stopping at the first character
                    // that is not a letter. A value made only of letters never reaches the break,
                    // so the prefix stays empty and GetNextString turns it into "A".
                    for (int i = 0; i < sInh_ID.Length; i++)
                    {
                        // char.IsLetter accepts any Unicode letter, lowercase included, so
                        // "ab0012" gives the prefix "ab".
                        if (char.IsLetter(sInh_ID, i)) { continue; }
                        else
                        {
                            // GetSerialNo is still empty here, so += just stores the prefix. For
                            // "B0000000000000000123" the first non-letter is at index 1, the
                            // prefix is "B", and the serial becomes "C" + sixteen zeros + "123". A
                            // prefix longer than twenty letters would make the pad width negative,
                            // and PadLeft then throws ArgumentOutOfRangeException.
                            GetSerialNo += sInh_ID.Substring(0, i);
                            break;
                        }
                    }
                    // The prefix is advanced as a base-26 letter counter. For example, "A" becomes
                    // "B", "AZ" becomes "BA", and "Z" becomes "AA".
                    GetSerialNo = GetNextString(GetSerialNo);
                }
            }
            else
            {
                // On this path too, sAppTabNo must not be null, because PadLeft is called on it
                // when the result is built; a null value throws NullReferenceException there.
                GetSerialNo = "A";
            }
            // Zeros fill the gap between prefix and number so the whole value is 20 characters.
            // With a one-letter prefix, sAppTabNo is padded to 19. PadLeft never shortens its
            // input, so a longer sAppTabNo gives a result longer than 20 characters.
            return GetSerialNo + sAppTabNo.PadLeft(20 - GetSerialNo.Length, '0');
        }
        /// <summary>
        /// 将字母表示的进制转化为下一个字母表示的进制（末位+1,逢Z进位，进位为空时补A同时初始位为A） 
        /// </summary>
        /// <param name="startString"></param>
        /// <returns></returns>
        private static string GetNextString(string startString)
        {
            // A null or empty string is where a carry stops, and also the value used for the first
            // serial. Either way it gives "A".
            if (string.IsNullOrEmpty(startString))
            {
                // When every letter is Z, the carry reaches this point. For "ZZ", the two calls
                // strip both Zs, this returns "A", and an "A" is appended twice, giving "AAA".
                return "A";
            }
            // Only an uppercase Z triggers a carry. Any other last character, a lowercase letter
            // included, is simply advanced to the next character code with no carry.
            if (!startString.EndsWith("Z"))
            {
                // Everything but the last character is kept, and the last one is replaced by the
                // next char value. So "AY" becomes "AZ" and "ab" becomes "ac".
                return startString.Substring(0, startString.Length - 1) + ((char)(startString.Substring(startString.Length - 1, 1).ToCharArray()[0] + 1)).ToString();
            }
            // Each call removes one trailing Z. The recursion depth equals the number of trailing
            // Zs.
            return GetNextString(startString.Substring(0, startString.Length - 1)) + "A";
        }
        #endregion
    }
}
