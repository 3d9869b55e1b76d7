/*
 * Builds an in-memory table named Department with seven string columns and fills it one row at a
 * time through a staged row. The call order is setNewRow, then any of the set methods, then
 * addNewRow; repeat this for each department and read the result with getDataTable. All methods
 * share the staged row and the table, so only one row can be in progress at a time.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 科室实体
    /// </summary>
    public class DepartmentInfo
    {
        /// <summary>
        /// 数据表
        /// </summary>
        private System.Data.DataTable m_departmentDataTable;

        /// <summary>
        /// 新数据列
        /// </summary>
        private DataRow dataRow;

        /// <summary>
        /// 构造函数，生成一个新表
        /// </summary>
        public DepartmentInfo()
        {
            // The schema exists from construction, so NewRow and the setters can rely on these
            // seven column names.
            m_departmentDataTable = makeDataTable();
        }

        /// <summary>
        /// 创建数据列
        /// </summary>
        public void setNewRow()
        {
            // Replaces the staged row with a new detached row that has the table's schema; a
            // staged row that was never added is discarded. This must run before any setter, since
            // dataRow starts as null.
            dataRow = m_departmentDataTable.NewRow();
        }

        /// <summary>
        /// 获取数据列
        /// </summary>
        /// <returns>数据列</returns>
        public DataRow GetNewRow()
        {
            // Returns the staged row, which stays outside the table until addNewRow runs.
            return dataRow;
        }



        /// <summary>
        /// 设置科室序号
        /// </summary>
        /// <param name="value">科室序号</param>
        public void setID(string value)
        {
            // Each setter writes only into the staged row; the value reaches the table when
            // addNewRow is called, and columns left unset stay DBNull.
            dataRow["ID"] = value;
        }

        /// <summary>
        /// 设置科室所属单位
        /// </summary>
        /// <param name="value">科室所属单位</param>
        public void setCORP_BELONG(string value)
        {
            dataRow["CORP_BELONG"] = value;
        }

        /// <summary>
        /// 设置科室所属机构单位编号
        /// </summary>
        /// <param name="value">科室所属机构单位编号</param>
        public void setDEPT_BELONG(string value)
        {
            dataRow["DEPT_BELONG"] = value;
        }

        /// <summary>
        /// 设置科室编号
        /// </summary>
        /// <param name="value">科室编号</param>
        public void setCUSTOM_ID(string value)
        {
            dataRow["CUSTOM_ID"] = value;
        }

        /// <summary>
        /// 设置科室名称
        /// </summary>
        /// <param name="value">科室名称</param>
        public void setNAME(string value)
        {
            dataRow["NAME"] = value;
        }

        /// <summary>
        /// 设置科室类别
        /// </summary>
        /// <param name="value">科室类别</param>
        public void setDEPT_TYPE(string value)
        {
            dataRow["DEPT_TYPE"] = value;
        }

        /// <summary>
        /// 设置科室状态
        /// </summary>
        /// <param name="value">科室状态</param>
        public void setSTATUS(string value)
        {
            dataRow["STATUS"] = value;
        }

        /// <summary>
        /// 将本条数据添加到数据表
        /// </summary>
        public void addNewRow()
        {
            // Attaches the staged row to the table. Calling this twice without setNewRow in
            // between throws, because that same DataRow already belongs to the table.
            m_departmentDataTable.Rows.Add(dataRow);
        }

        /// <summary>
        /// Returns the field itself, so rows added later through addNewRow also appear in a table
        /// obtained earlier.
        /// </summary>
        public DataTable getDataTable()
        {
            return m_departmentDataTable;
        }

        /// <summary>
        /// 生成数据表格
        /// </summary>
        /// <returns>数据表格</returns>
        private System.Data.DataTable makeDataTable()
        {
            System.Data.DataTable _dataTable = new System.Data.DataTable("Department");
            System.Data.DataColumn _column = null;

            _column = new System.Data.DataColumn();
            // Type.GetType("System.String") resolves to typeof(string); every column is
            // string-typed, so the setters store their values without conversion.
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "ID";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "CORP_BELONG";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "DEPT_BELONG";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "CUSTOM_ID";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "NAME";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "DEPT_TYPE";
            _dataTable.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.DataType = System.Type.GetType("System.String");
            _column.ColumnName = "STATUS";
            _dataTable.Columns.Add(_column);

            return _dataTable;
        }
    }
}
