/*
 * Collects person query conditions into a one-row-per-call DataTable named Person, all columns
 * strings. Setters fill a pending row, addNewRow appends it, and getDataTable hands back the table
 * itself.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 人员查询条件（按行传给服务端的查询表）
    /// </summary>
    public class QueryInfo
    {
        private DataTable queryDataTable;
        private DataRow dataRow;

        public QueryInfo()
        {
            queryDataTable = new DataTable("Person");
            foreach (string columnName in new string[] { "CORPSN", "DEPT_ID", "IDCARD", "NAME", "STATUS", "FEETYPE" })
            {
                queryDataTable.Columns.Add(columnName, typeof(string));
            }
            // Columns without a setter call stay DBNull in the added row.
            dataRow = queryDataTable.NewRow();
        }

        //单位顺序号
        public void setCORPSN(string value)
        {
            this.dataRow["CORPSN"] = value;
        }

        //部门编号
        public void setDEPT_ID(string value)
        {
            this.dataRow["DEPT_ID"] = value;
        }

        //身份证号
        public void setIDCARD(string value)
        {
            this.dataRow["IDCARD"] = value;
        }

        //姓名
        public void setNAME(string value)
        {
            this.dataRow["NAME"] = value;
        }

        //状态
        public void setSTATUS(string value)
        {
            this.dataRow["STATUS"] = value;
        }

        /// <summary>
        /// 加入一行数据
        /// </summary>
        public void addNewRow()
        {
            // This row is created once in the constructor and never replaced, so a second call
            // tries to append a row already in the table and throws.
            this.queryDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return queryDataTable;
        }
    }
}
