/*
 * Groups file-output helpers: raw text written to an open stream, timestamped lines appended to a
 * log file, and DataTable rows written as XML elements. The table overload of
 * WriteElementXmlString names each element after the table and passes the per-field output of each
 * row to the row overload.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class ExportFileManager
    {
        public static void AddText(FileStream fs, string value)
        {
            // Encoding.Default makes the bytes depend on the platform's default encoding; no
            // byte-order mark is written and the stream is not flushed here.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(value);
            fs.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// 将异常信息写入异常日志
        /// </summary>
        /// <param name="sErr">异常信息</param>
        /// <param name="logPath">异常日志路径</param>
        /// <param name="encoding">编码格式</param>
        public static void WriteLog(string sErr, string logPath, Encoding encoding)
        {
            //如果目录不存在，则创建目录 

            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(logPath)))
            {

                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(logPath));

            }

            //实例化StreamWriter，声明为追加写入

            StreamWriter sw = new StreamWriter(logPath, true, encoding);

            //追加异常

            sw.WriteLine(DateTime.Now.ToLongTimeString() + " " + sErr);

            //向当前的StreamWriter刷新缓冲区。 

            sw.Flush();

            //close

            sw.Close();

        }

        /// <summary>
        /// 将异常信息写入异常日志
        /// </summary>
        /// <param name="sErr">异常信息</param>
        /// <param name="logPath">异常日志路径</param>
        public static void WriteLog(string sErr, string logPath)
        {
            // Each call opens the file in append mode, writes one line prefixed with only the time
            // of day, and closes it, so the file is not held open between calls.
            WriteLog(sErr, logPath, Encoding.Default);
        }

        /// <summary>
        /// 将表中每一行写成一个以表名命名的元素，子元素为指定字段
        /// </summary>
        /// <param name="writer">XML写入器</param>
        /// <param name="dt">数据表</param>
        /// <param name="fields">导出字段（同时为元素名和列名）</param>
        public static void WriteElementXmlString(XmlWriter writer, DataTable dt, string[] fields)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Every entry in fields must be a column of dt, because the DataRow indexer throws
                // for an unknown name.
                writer.WriteStartElement(dt.TableName);
                WriteElementXmlString(writer, dr, fields, fields);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// 将行中的字段写成子元素：元素名取 fields[i]，值取列 fieldsInDataTable[i]（二进制按Base64写出）
        /// </summary>
        /// <param name="writer">XML写入器</param>
        /// <param name="dr">数据行</param>
        /// <param name="fields">导出元素名</param>
        /// <param name="fieldsInDataTable">与元素名按位置对应的列名</param>
        public static void WriteElementXmlString(XmlWriter writer, DataRow dr, string[] fields, string[] fieldsInDataTable)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                object value = dr[fieldsInDataTable[i]];
                // DBNull converts to an empty string, so nulls show up as empty elements;
                // fieldsInDataTable needs at least as many entries as fields.
                writer.WriteElementString(fields[i], value is byte[] ? Convert.ToBase64String((byte[])value) : Convert.ToString(value));
            }
        }
    }
}
