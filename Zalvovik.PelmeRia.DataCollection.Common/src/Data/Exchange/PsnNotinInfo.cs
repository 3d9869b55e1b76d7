/*
 * Builds a DataTable named PsnNotin with five string columns and fills it one row at a time.
 * setNewRow creates a detached row, the set methods write its cells and addNewRow appends it.
 * getDataTable returns the table instance itself, so rows added later also appear in it.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 非本单位（异地）人员实体（M_PSN_NOTINSTREET）
    /// </summary>
    public class PsnNotinInfo
    {
        /// <summary>
        /// 数据表
        /// </summary>
        private DataTable m_psnDataTable;

        /// <summary>
        /// 新数据列
        /// </summary>
        private DataRow dataRow;

        /// <summary>
        /// 构造函数，生成一个新表
        /// </summary>
        public PsnNotinInfo()
        {
            m_psnDataTable = new DataTable("PsnNotin");
            foreach (string name in new string[] { "PSNSN", "DECLARE_CORP", "IDCARD", "NAME", "SEX" })
            {
                m_psnDataTable.Columns.Add(name, typeof(string));
            }
        }

        /// <summary>
        /// 创建数据列
        /// </summary>
        public void setNewRow()
        {
            // Every setter needs this call first, because dataRow stays null until then. The new
            // row is not in the table until addNewRow; calling setNewRow again before that
            // discards it.
            dataRow = m_psnDataTable.NewRow();
        }

        /// <summary>
        /// 设置人员编号
        /// </summary>
        public void setPSNSN(string value)
        {
            dataRow["PSNSN"] = value;
        }

        /// <summary>
        /// 设置申报单位
        /// </summary>
        public void setDECLARE_CORP(string value)
        {
            dataRow["DECLARE_CORP"] = value;
        }

        /// <summary>
        /// 设置身份证号
        /// </summary>
        public void setIDCARDT(string value)
        {
            dataRow["IDCARD"] = value;
        }

        /// <summary>
        /// 设置姓名
        /// </summary>
        public void setNAME(string value)
        {
            dataRow["NAME"] = value;
        }

        /// <summary>
        /// 设置性别
        /// </summary>
        public void setSex(string value)
        {
            dataRow["SEX"] = value;
        }

        /// <summary>
        /// 将本条数据添加到数据表
        /// </summary>
        public void addNewRow()
        {
            // A DataRow can belong to a table only once, so adding the same row twice throws; call
            // setNewRow between additions.
            m_psnDataTable.Rows.Add(dataRow);
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        public DataTable getDataTable()
        {
            return m_psnDataTable;
        }
    }
}
