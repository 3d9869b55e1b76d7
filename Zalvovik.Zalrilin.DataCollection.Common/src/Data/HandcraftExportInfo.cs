/*
 * Builds the schema of an empty ADO.NET DataTable named "HandcraftExport", with 46 columns: 17
 * typed as string and 29 typed as decimal. The table is keyed on DIAG_HAND_ID. The class holds no
 * state, and each call to MakeDataTable returns a fresh table with no rows. The caller fills,
 * reads or binds that table. Column order follows the order of the Add calls, so any code that
 * reads columns by ordinal position depends on this sequence.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// Stateless schema factory; constructing it has no side effects, so instances can be created
    /// freely or reused across calls.
    /// </summary>
    public class HandcraftExportInfo
    {
        public HandcraftExportInfo()
            : base()
        { }

        /// <summary>
        /// Adds the columns one at a time, in a fixed order, then sets the primary key and returns
        /// the table. Nothing is cached, so two calls give two independent tables whose rows and
        /// constraints never affect each other.
        /// </summary>
        public DataTable MakeDataTable()
        {
            // The table name is set here; the local variable's spelling differs from it, but only
            // the string passed to the constructor becomes the table's name.
            DataTable dtHanddcraftExport = new DataTable("HandcraftExport");
            // One variable is reused for every column, but a new DataColumn is created before each
            // Add. A DataColumn can belong to only one table, so adding the same instance twice
            // would throw.
            DataColumn dcCurCol = null;
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "DIAG_HAND_ID";
            // Type.GetType with a full framework type name resolves to the same type as
            // typeof(string). A misspelled name would return null, and assigning null to DataType
            // throws.
            dcCurCol.DataType = System.Type.GetType("System.String");
            // Column names must be unique within the table; adding a second column with an
            // existing name throws DuplicateNameException.
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "REPORT_DATE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "INPUT_DATE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "UNIT_CODE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "PER_NAME";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "ID_CARD";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "M_CLASS";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "M_CLASS_NAME";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "FEE_CODE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "FEE_COUNT";
            // FEE_COUNT is decimal rather than integer, so fractional counts are accepted. Values
            // are stored as decimal and not rounded by the table.
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "DIAG_DATE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "AREA_FLAG";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "HOS_CODE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "FEE_AMNT";
            // FEE_AMNT begins a run of decimal amount columns. None of these columns has a
            // DefaultValue, so a new row holds DBNull in them until a value is assigned.
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "WEST_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHINESE_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CURE_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "TEST_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "MATERIAL_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_FEE_AMNT";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHINESE_ZHCH_FEE";
            // The fee columns from here on are also plain decimal columns with no Expression, so
            // the table keeps no arithmetic link between them.
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHINESE_ZHC_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CURE_SHSH_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_CHG_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_FSH_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_BCH_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_GCH_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_CHW_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_JCH_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "REPORT_STATE";
            // REPORT_STATE is a string, so the table does not restrict its values; any text is
            // accepted.
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "WEST_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CURE_SHY_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CURE_SHX_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CURE_ZHL_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_CT_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "CHECK_HC_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "TEST_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "MATERIAL_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_HL_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_FEE";
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "TOTAL_FEE";
            // TOTAL_FEE has no Expression, so the table does not sum the other fee columns. It
            // holds whatever value the caller stores.
            dcCurCol.DataType = System.Type.GetType("System.Decimal");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "UPDATE_DATE";
            // The date-named columns, including this one, are strings, not DateTime. They are
            // compared and sorted as text, and no date format is checked on insert.
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "REPORT_AGAIN_DATE";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "UNIT_NAME";
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            dcCurCol = new DataColumn();
            dcCurCol.ColumnName = "OTHER_CITY_TYPE";
            // This last column sets the final ordinal; the table ends up with 46 columns in total.
            dcCurCol.DataType = System.Type.GetType("System.String");
            dtHanddcraftExport.Columns.Add(dcCurCol);
            // Columns["DIAG_HAND_ID"] returns null if no such column exists. The key can therefore
            // be set only after that column has been added above.
            DataColumn[] pkcolums ={ dtHanddcraftExport.Columns["DIAG_HAND_ID"] };
            // Setting PrimaryKey makes DIAG_HAND_ID unique and non-nullable. Adding a row with a
            // duplicate or missing ID throws, and Rows.Find can look up a row by this ID.
            dtHanddcraftExport.PrimaryKey = pkcolums;
            
            // The returned table has its schema and key set but contains zero rows.
            return dtHanddcraftExport;
        }
    }
}
