/*
 * Builds a five-column string table named Person (BUREAUS, MEDICALSUBSIDY, IDCARD, NAME and
 * STATUS). It is filled through one pending row that already exists after construction. The
 * setters write that row by column name, addNewRow attaches it, and setNewRow begins the next one.
 * getDataTable returns the same accumulated table.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// 与面积财保通讯使用的结构体(信息查询)
    /// </summary>
    public class MJQueryInfo
    {
        #region 属性
       
        private DataTable queryDataTable;
         
        /// <summary>
        /// This pending row is detached until addNewRow. It is created in the constructor, so the
        /// first row needs no setNewRow.
        /// </summary>
        private DataRow dataRow;             

        #endregion

        public MJQueryInfo()
        {
            queryDataTable = this.makeDataTable();
            dataRow = queryDataTable.NewRow();
        }

        public void setNewRow()
        {
            // Replaces the pending row. An unadded row is discarded, while added rows remain in
            // the table.
            this.dataRow = queryDataTable.NewRow();
        }

      

        //单位编码
        
        public void setBUREAUS(string value)
        {
            this.dataRow["BUREAUS"] = value;
        }
        

        //保险关系类型
       

        public void setMEDICALSUBSIDY(string value)
        {
            // The column here is named MEDICALSUBSIDY, whereas MJPersonInfo names it
            // MedicalSubsidy. Lookup by name ignores case, so copying between the two by name
            // still matches.
            this.dataRow["MEDICALSUBSIDY"] = value;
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
            // The same row cannot be added twice, so call setNewRow before adding another.
            this.queryDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return queryDataTable;
        }

        /// <summary>
        /// 制作表结构
        /// </summary>
        private DataTable makeDataTable()
        {

            // The table name Person is the same one MJPersonInfo uses.
            DataTable table = new DataTable("Person");
            System.Data.DataColumn datacolumn = null;

            //创建DataTable的列//
           
            
            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "BUREAUS";  
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "MEDICALSUBSIDY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "IDCARD";                             
            table.Columns.Add(datacolumn);                                

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "NAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "STATUS";
            table.Columns.Add(datacolumn);

            // Columns follow the order BUREAUS, MEDICALSUBSIDY, IDCARD, NAME, STATUS, which is
            // ordinals 0 to 4 in ItemArray.
            return table;
        }

    }
}
