/*
 * Builds export DataSets, fills them row by row through name maps, and writes them as XML. Callers
 * first create a set with CreateDataSet or CreateContractDataSet. They then turn paired name lists
 * into a map with GenerateDictionary and add rows, filling them with FillDataToRow, which grows
 * the target table's columns as it goes. Finally they call WriteDataSetToXml. ClearData empties
 * the rows but keeps the grown columns, so one set can be refilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 新参保（劳动合同）报盘数据：建立报盘数据集，按字段对照填充，写成XML
    /// </summary>
    public class NewInsuredExportDataManager
    {
        /// <summary>
        /// 新参保报盘数据集：基本信息、医疗单位/人员、四险单位/人员
        /// </summary>
        public DataSet CreateDataSet()
        {
            return CreateExportDataSet("M_CORPORATION_MEDICAL", "M_PERSON_MEDICAL", "M_CORPORATION_FOUR", "M_PERSON_FOUR");
        }

        /// <summary>
        /// 劳动合同报盘数据集：基本信息、单位、人员合同
        /// </summary>
        public DataSet CreateContractDataSet()
        {
            return CreateExportDataSet("M_CORPORATION", "M_PERSON_CONTRACT");
        }

        private DataSet CreateExportDataSet(params string[] tableNames)
        {
            // Only M_BASE_INFO gets fixed string columns. Each named table starts with no columns
            // and follows it in the given order, which is also the order WriteDataSetToXml writes
            // them.
            DataSet ds = new DataSet("DATASET");
            DataTable dtBase = ds.Tables.Add("M_BASE_INFO");
            foreach (string columnName in new string[] { "REPORT_ID", "DATASOURCES", "RESUBMIT_FLAG", "VERSION", "INSURANCEKIND" })
            {
                dtBase.Columns.Add(columnName, typeof(string));
            }
            // 其余各表的列在填充时按字段对照加入
            foreach (string tableName in tableNames)
            {
                ds.Tables.Add(tableName);
            }
            return ds;
        }

        /// <summary>
        /// 生成字段对照：报盘字段名 → 数据表列名，两串按位置对应
        /// </summary>
        /// <param name="exportNames">报盘字段名串</param>
        /// <param name="columnNames">数据表列名串</param>
        /// <param name="separator">分隔符</param>
        public Dictionary<string, string> GenerateDictionary(string exportNames, string columnNames, char separator)
        {
            string[] exportArray = exportNames.Split(separator);
            string[] columnArray = columnNames.Split(separator);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Names pair up by position. For example, exportNames "A,B,C" and columnNames "x,y"
            // with ',' give A→x, B→y and C→"". Blank export names are skipped, and a repeated
            // export name keeps its last column.
            for (int i = 0; i < exportArray.Length; i++)
            {
                if (exportArray[i].Trim() != string.Empty)
                {
                    dic[exportArray[i].Trim()] = i < columnArray.Length ? columnArray[i].Trim() : string.Empty;
                }
            }
            return dic;
        }

        /// <summary>
        /// 按字段对照把源行中存在的列值写入报盘行
        /// </summary>
        public void FillDataToRow(ref DataRow drTarget, DataRow drSource, Dictionary<string, string> dic)
        {
            foreach (KeyValuePair<string, string> item in dic)
            {
                // Missing target columns are created on demand as object type, so the first rows
                // filled shape the table. An entry mapped to "" still adds its column but leaves
                // the value DBNull.
                if (!drTarget.Table.Columns.Contains(item.Key))
                {
                    drTarget.Table.Columns.Add(item.Key, typeof(object));
                }
                // A mapping to a column the source row lacks is skipped without error.
                if (item.Value != string.Empty && drSource.Table.Columns.Contains(item.Value))
                {
                    drTarget[item.Key] = drSource[item.Value];
                }
            }
        }

        /// <summary>
        /// 清空报盘数据集中各表的数据行
        /// </summary>
        public void ClearData(DataSet ds)
        {
            foreach (DataTable dt in ds.Tables)
            {
                // Only rows are removed; the columns added by FillDataToRow stay.
                dt.Rows.Clear();
            }
        }

        /// <summary>
        /// 把数据集各表的行写成以表名命名的元素，列为子元素（二进制按Base64写出）
        /// </summary>
        public void WriteDataSetToXml(DataSet ds, XmlWriter writer)
        {
            // No document start or root element is written, so the caller must open and close the
            // enclosing element. Tables without rows write nothing.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    writer.WriteStartElement(dt.TableName);
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // DBNull values are written as empty elements, and byte arrays as Base64
                        // text.
                        writer.WriteElementString(dc.ColumnName, dr[dc] is byte[] ? Convert.ToBase64String((byte[])dr[dc]) : Convert.ToString(dr[dc]));
                    }
                    writer.WriteEndElement();
                }
            }
        }
    }
}
