/*
 * Defines the schema of a table named HandcraftApprove and returns it empty. The table mixes text
 * columns with decimal columns for counts, ages and amounts. Several columns have defaults that
 * NewRow copies into each new row. SN is the primary key, so the table rejects rows whose SN is
 * missing or repeats one already present. The class keeps no state and fills no rows; callers add
 * rows to the returned table themselves.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// Holds no fields. An instance is needed only to call MakeDataTable, and separate calls share
    /// nothing.
    /// </summary>
    public class HandcraftApproveInfo
    {
        public HandcraftApproveInfo()
        {
        }

        /// <summary>
        /// 建立表结构
        /// </summary>
        public DataTable MakeDataTable()
        {
            // Each call builds a new, unrelated table. Rows added to one returned table never
            // appear in another.
            DataTable dt = new DataTable("HandcraftApprove");

            DataColumn myColumn = null;


            // SN becomes the primary key at the end of this method, which makes it unique and
            // non-null.
            myColumn = new DataColumn();
            myColumn.ColumnName = "SN";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // PsnSN is a decimal column, while the related IDCard and name columns are text. A
            // value assigned here must convert to a number, so text such as "abc" throws.
            myColumn = new DataColumn();
            myColumn.ColumnName = "PsnSN";
            myColumn.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "IDCard";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Psn_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Sex";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Age is decimal with no default, so a row that never sets it holds DBNull rather than
            // zero.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Age";
            myColumn.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "MedicalRecordNo";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "MedPsnType";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // CorpSN is numeric, while SSN and the other belong-to identifiers next to it are
            // stored as text.
            myColumn = new DataColumn();
            myColumn.ColumnName = "CorpSN";
            myColumn.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "SSN";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Corp_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "SSN_Belong";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Corp_Name_Belong";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Rows created with NewRow start with this fixed text in Medi_Org until the caller
            // overwrites it. Every other text column starts as DBNull.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Medi_Org";
            myColumn.DataType = Type.GetType("System.String");
            myColumn.DefaultValue = "66666666";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Medi_Org_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Medical_Type_Code";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Medical_Type_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Area_Flag";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Area_Flag_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Other_Cities_Type_Code";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Other_Cities_Type_Name";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // All start and end dates in this table are String columns. The table performs no date
            // parsing, validation or date-order comparison.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Putong_Start_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Putong_End_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Putong_Total_Days is decimal with default 0, so an unset row reads as 0 rather than
            // DBNull.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Putong_Total_Days";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Qiri_Start_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Qiri_End_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Qiri_Total_Days is a String column with no default, so unlike Putong_Total_Days an
            // unset value is DBNull and a number is stored as text.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Qiri_Total_Days";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Lapse_To";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Diag_Start_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Diag_End_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // DataType is already String when the default is set, so the 0 is stored as the text
            // "0". Diag_Total_Days thus starts as "0", not as a number.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Diag_Total_Days";
            myColumn.DataType = Type.GetType("System.String");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Inh_Type";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Inh_Start_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Inh_End_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Inh_Fee_Date";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Inh_Total_Days returns to a decimal type with default 0, like Putong_Total_Days.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Inh_Total_Days";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            // From here the count and amount columns are decimal with default 0. A new row
            // therefore starts with every total at zero, and a sum over unset rows yields 0
            // instead of meeting DBNull.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Bill_Count";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Summary";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            // Refuse_Summary shares the decimal type and 0 default of Summary. The table itself
            // computes nothing between the two; any relation between them is up to the caller.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Refuse_Summary";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Brief";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Fee breakdown by category. Each column is decimal with default 0. The table does not
            // check that these parts add up to Summary.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Western_Medicine";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Chinese_Traditional_Medicine";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Examine";
            myColumn.DefaultValue = 0;
            myColumn.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Cure";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Assay";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Material";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Other";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            // Another decimal fee category with default 0, following the same pattern as the
            // breakdown columns above it.
            myColumn = new DataColumn();
            myColumn.ColumnName = "MEDICALSERVICECHARGE";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            // These three columns are decimal with default 0, like the other amounts. No
            // expression ties PerPay_Summary to the two columns before it.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Bill_CountPerPay";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "FEE_AMNTPERPAY";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "PerPay_Summary";
            myColumn.DataType = Type.GetType("System.Decimal");
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);

            // Contact columns are plain text with no default and no length limit.
            myColumn = new DataColumn();
            myColumn.ColumnName = "Link_Man";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "Link_Tel";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // ALLExchangeSN is one String column. If several identifiers are packed into it, the
            // table does not split or check them.
            myColumn = new DataColumn();
            myColumn.ColumnName = "ALLExchangeSN";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "DataSource";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // BARCODE and the flag columns after it are text with no default, so an unset flag is
            // DBNull rather than an empty string.
            myColumn = new DataColumn();
            myColumn.ColumnName = "BARCODE";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "WAIGOUFLAG";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.ColumnName = "XiangZhen";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);
            
            myColumn = new DataColumn();
            myColumn.ColumnName = "OUTHOSP_NAME";
            myColumn.DataType = Type.GetType("System.String");
            dt.Columns.Add(myColumn);

            // Setting PrimaryKey adds a unique constraint on SN and makes it non-null. Adding a
            // second row with SN "A1" throws ConstraintException, and adding a row with no SN
            // throws NoNullAllowedException. Rows.Find can then look a row up by SN.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["SN"] };
            // The table is returned with its columns and key in place but no rows.
            return dt;
        }
    }


}
