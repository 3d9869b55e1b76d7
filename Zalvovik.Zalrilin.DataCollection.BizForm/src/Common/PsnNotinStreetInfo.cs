/*
 * Builds a string-only DataTable named Person of people not registered in this street, one row at
 * a time. Each setter writes into a pending DataRow, addNewRow appends it, and getDataTable
 * returns the live table, not a copy.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 非本街道（未登记）人员的基本信息，手工报销录入时先登记该人员
    /// </summary>
    public class PsnNotinStreetInfo
    {
        private DataTable psnDataTable;
        private DataRow dataRow;

        public PsnNotinStreetInfo()
        {
            psnDataTable = new DataTable("Person");
            foreach (string columnName in new string[] { "IDCARD", "PSNSN", "DECLARE_CORP", "NAME", "SEX", "MEDPSNTYPE" })
            {
                psnDataTable.Columns.Add(columnName, typeof(string));
            }
            // The first pending row exists from construction, so setters work before any call to
            // setNewRow.
            dataRow = psnDataTable.NewRow();
        }

        public void setNewRow()
        {
            // Must be called between addNewRow calls: appending the same DataRow to a table twice
            // throws, and setters would otherwise overwrite a row already in the table.
            this.dataRow = psnDataTable.NewRow();
        }

        //公民身份号码
        public void setIDCARDT(string value)
        {
            this.dataRow["IDCARD"] = value;
        }

        //个人顺序号
        public void setPSNSN(string value)
        {
            this.dataRow["PSNSN"] = value;
        }

        //申报单位
        public void setDECLARE_CORP(string value)
        {
            this.dataRow["DECLARE_CORP"] = value;
        }

        //姓名
        public void setNAME(string value)
        {
            this.dataRow["NAME"] = value;
        }

        //性别
        public void setSex(string value)
        {
            this.dataRow["SEX"] = value;
        }

        //医疗参保人员类别
        public void setMEDPSNTYPE(string value)
        {
            this.dataRow["MEDPSNTYPE"] = value;
        }

        /// <summary>
        /// 加入一行数据
        /// </summary>
        public void addNewRow()
        {
            // Appends the pending row; values set afterwards still change that row until setNewRow
            // replaces it.
            this.psnDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return psnDataTable;
        }
    }
}
