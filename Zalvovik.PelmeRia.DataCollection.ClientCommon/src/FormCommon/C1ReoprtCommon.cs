/*
 * Copies header values from the first row of a DataSet's first table into report fields with the
 * same names. The short overload supplies a fixed list of three names and forwards to the params
 * overload, which does all the work. A name missing from the report or from the data throws.
 * Absent data is only reported through msg.
 */
using System;
using C1.Win.C1Report;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    public class C1ReoprtCommon
    {
        /// <summary>
        /// 填入报表的报表相关信息（入报表编号，通知文号，报现时间等），传入报表和报表相关信息，其中通知文号和报现时间
        /// </summary>
        /// <param name="Report"></param>
        /// <param name="dsTabInfo"></param>
        /// <returns></returns>
        public static void FillReportTabInfo(C1Report Report, DataSet dsTabInfo,out string msg)
        {
            string[] fields = new string[] { "ReportNO", "APPROVEFILENO", "ENDTIME" };
            FillReportTabInfo(Report, dsTabInfo, out msg,fields);
        }

        public static void FillReportTabInfo(C1Report Report, DataSet dsTabInfo, out string msg,params string[] fields)
        {
            msg = string.Empty;
            // Only row 0 is read and any further rows are ignored. If a later name throws, the
            // fields already filled keep their new values.
            if (dsTabInfo != null && dsTabInfo.Tables.Count > 0 && dsTabInfo.Tables[0].Rows.Count > 0)
            {
                DataRow row = dsTabInfo.Tables[0].Rows[0];
                foreach(string field in fields)
                {
                    if (!Report.Fields.Contains(field))
                    {
                        throw new ArgumentOutOfRangeException("fields", string.Format("报表的制表信息中不包含“{0}”", field));
                    }
                    if (!row.Table.Columns.Contains(field))
                    {
                        throw new ArgumentOutOfRangeException("fields", string.Format("制表信息数据中不包含“{0}”", field));
                    }
                    // ToString turns a DBNull cell into an empty string rather than failing.
                    Report.Fields[field].Value = row[field].ToString();
                }
            }
            else
            {
                // Nothing is thrown here, so callers must check msg, which stays empty on success.
                msg="该报表没有有效的制表信息";
            }
        }
    }
}
