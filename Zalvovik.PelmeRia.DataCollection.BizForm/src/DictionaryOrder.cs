/*
 * Reorders the rows of dictionary DataTables so that chosen codes come first and the other rows
 * keep their previous order. Each subclass works on one table: it sets the "Code" column as
 * primary key, looks codes up with Rows.Find, and passes each row it finds to the shared
 * MoveRowToTop helper, which puts that row at index 0. Because every move lands at the top, the
 * code moved last ends up first, so each Order lists its codes in reverse of the final order.
 * Codes that are not in the table are skipped without error.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public abstract class DictionaryOrder
    {
        /// <summary>
        /// This is the table that Order rearranges in place; the Table setter can swap in a
        /// different table between calls.
        /// </summary>
        protected DataTable table;
        public DataTable Table
        {
            get { return table; }
            set { table = value; }
        }
        public DictionaryOrder(DataTable table)
        {
            this.table = table;
        }

        /// <summary>
        /// DataRowCollection has no move operation, so the values are copied, the row is removed,
        /// and a new row with the same values is inserted at index 0. Afterwards the caller's
        /// DataRow reference is detached from the table. A null row, which Find returns for an
        /// absent code, does nothing.
        /// </summary>
        protected void MoveRowToTop(DataRow row)
        {
            if (row != null)
            {
                object[] itemArray;
                itemArray = (object[])row.ItemArray;
                table.Rows.Remove(row);
                row = table.NewRow();
                row.ItemArray = itemArray;
                table.Rows.InsertAt(row, 0);
            }
        }

        public abstract void Order();
    }

    public class PsnFeeReasonDictionaryOrder : DictionaryOrder
    {
        public PsnFeeReasonDictionaryOrder(DataTable table)
            : base(table)
        {
        }

        public override void Order()
        {
            // Find needs a primary key, and setting one requires a "Code" column whose values are
            // unique and non-null; otherwise this assignment throws.
            table.PrimaryKey = new DataColumn[] { table.Columns["Code"] };
            DataRow row = table.Rows.Find("8");
            MoveRowToTop(row);
            // Moving "8" and then "7" leaves the order 7, 8, followed by the remaining rows.
            row = table.Rows.Find("7");
            MoveRowToTop(row);
        }
    }

    public class PsnStopFeeReasonDictionaryOrder : DictionaryOrder
    {
        public PsnStopFeeReasonDictionaryOrder(DataTable table)
            : base(table)
        {
        }

        public override void Order()
        {
            table.PrimaryKey = new DataColumn[] { table.Columns["Code"] };
            DataRow row = table.Rows.Find("8");
            MoveRowToTop(row);
            row = table.Rows.Find("170");
            MoveRowToTop(row);
            row = table.Rows.Find("160");
            MoveRowToTop(row);
            row = table.Rows.Find("140");
            MoveRowToTop(row);
            row = table.Rows.Find("130");
            MoveRowToTop(row);
            row = table.Rows.Find("120");
            MoveRowToTop(row);
            row = table.Rows.Find("090");
            MoveRowToTop(row);
            row = table.Rows.Find("080");
            MoveRowToTop(row);
            row = table.Rows.Find("020");
            MoveRowToTop(row);
            row = table.Rows.Find("019");
            MoveRowToTop(row);
            row = table.Rows.Find("063");
            MoveRowToTop(row);
            row = table.Rows.Find("110");
            MoveRowToTop(row);
            row = table.Rows.Find("100");
            MoveRowToTop(row);
            row = table.Rows.Find("050");
            MoveRowToTop(row);
            row = table.Rows.Find("061");
            MoveRowToTop(row);
            row = table.Rows.Find("069");
            MoveRowToTop(row);
            row = table.Rows.Find("068");
            MoveRowToTop(row);
            row = table.Rows.Find("067");
            MoveRowToTop(row);
            // The last move takes the top, so the table now starts 066, 067, 068, 069, 061, 050,
            // 100 and its moved block ends with 170, 8.
            row = table.Rows.Find("066");
            MoveRowToTop(row);
        }
    }

    public class PsnFeeReason_SiXianDictionaryOrder : DictionaryOrder
    {
        public PsnFeeReason_SiXianDictionaryOrder(DataTable table)
            : base(table)
        {
        }

        public override void Order()
        {
            table.PrimaryKey = new DataColumn[] { table.Columns["Code"] };
            DataRow row = table.Rows.Find("151");
            MoveRowToTop(row);
            // The result starts 141, 151.
            row = table.Rows.Find("141");
            MoveRowToTop(row);
        }
    }

    public class PsnStopFeeReason_SiXianDictionaryOrder : DictionaryOrder
    {
        public PsnStopFeeReason_SiXianDictionaryOrder(DataTable table)
            : base(table)
        {
        }

        public override void Order()
        {
            table.PrimaryKey = new DataColumn[] { table.Columns["Code"] };
            DataRow row = table.Rows.Find("051");
            MoveRowToTop(row);
            // The result starts 041, 051.
            row = table.Rows.Find("041");
            MoveRowToTop(row);
        }
    }
}
