/*
 * Builds an in-memory table named ChargeRefuse with four string columns and fills it one row at a
 * time through a single cursor row. The constructor makes the table; setNewRow creates a detached
 * row, the set methods write into it, addNewRow appends it, and getDataTable returns the whole
 * table. Set methods called before the first setNewRow find the cursor null and throw.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class ChargeRefuseInfo
    {
        DataTable m_charge_refuse_infoDataTable;
        private DataRow dataRow;

        public ChargeRefuseInfo()
        {
            m_charge_refuse_infoDataTable = makeDataTable();
        }
        /// <summary>
         /// 设置新行
         /// </summary>
        public void setNewRow()
        {
            // The row is not in the table until addNewRow runs. Calling addNewRow twice on the
            // same row makes Rows.Add throw, because the row already belongs to the table.
            dataRow = m_charge_refuse_infoDataTable.NewRow();
        }
        /// <summary>
         /// 设置MC_CHARGE_NO
         /// </summary>
        /// <param name="value"></param>
        public void setEXCHANGEID(string value)
        {
            dataRow["MC_CHARGE_NO"] = value;
        }
        public void setITEMNAME(string value)
        {
            dataRow["ITEMNAME"] = value;
        }
        public void setSUM(string value)
        {
            // SUM_REFUSE is typed System.String, so the amount is stored as text and nothing here
            // checks that it is numeric.
            dataRow["SUM_REFUSE"] = value;
        }
        public void setREASON(string value)
        {
            dataRow["REASON"] = value;
        }
        /// <summary>
         /// 新增行
         /// </summary>
        public void addNewRow()
        {
            m_charge_refuse_infoDataTable.Rows.Add(dataRow);
        }
        /// <summary>
         /// 获取DataTable
         /// </summary>
        /// <returns></returns>
        public DataTable getDataTable()
        {
            return m_charge_refuse_infoDataTable;
        }

        private DataTable makeDataTable()
        {
            //创建DataTable表
            DataTable dt = new DataTable("ChargeRefuse");
            // The order in which columns are added fixes their indexes: MC_CHARGE_NO is column 0
            // and REASON is column 3.
            DataColumn myDataColumn = null;

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "MC_CHARGE_NO";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ITEMNAME";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "SUM_REFUSE";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "REASON";
            dt.Columns.Add(myDataColumn);

            return dt;
        }
    }
}
