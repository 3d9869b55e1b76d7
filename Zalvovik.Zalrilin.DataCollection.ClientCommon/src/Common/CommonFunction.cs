/*
 * Shared client helpers: splitting a pipe-delimited field list, copying a DataTable into a
 * C1FlexGrid by column name, and testing whether a person of type "23" is within a year of birth.
 */
using System;
using System.Data;
using C1.Win.C1FlexGrid;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    public static class CommonFunction
    {

        /// <summary>
        /// 根据申报对象取得字段列表
        /// </summary>
        /// <param name="p_sFields"></param>
        /// <returns></returns>
        public static string[] GetFieldList(string p_sFields)
        {
            // Drops the last character, which is expected to be a trailing '|': "A|B|C|" gives
            // "A|B|C" and then A, B, C. An empty input throws, because the Substring length
            // becomes -1.
            string sDiagFields = p_sFields.Substring(0, p_sFields.Length - 1);

            string[] saDiagFields = sDiagFields.Split('|');

            return saDiagFields;
        }
        /// <summary>
        /// 填充FlexGrid表单
        /// </summary>
        /// <param name="c1Flex">填充表单</param>
        /// <param name="dtExportInfo">填充数据源</param>
        public static void QueryAndDisplayInfo(C1FlexGrid c1Flex, DataTable dtExportInfo)
        {
            int iRow = 0;

            // Painting stays off while the cells are filled, so the grid is not repainted for each
            // cell.
            c1Flex.Redraw = false;  // 暂停绘制

            c1Flex.Rows.Count = c1Flex.Rows.Fixed + dtExportInfo.Rows.Count;
            for (int i = 0; i < dtExportInfo.Rows.Count; i++)
            {
                iRow = c1Flex.Rows.Fixed + i;
                // The Name of every scanned grid column must also be a DataTable column. With one
                // fixed column and five columns in all, j runs from 1 to 4.
                for (int j = c1Flex.Cols.Fixed; j <= c1Flex.Cols.Count - c1Flex.Cols.Fixed; j++)
                {
                    string sFieldName = c1Flex.Cols[j].Name;

                    c1Flex[iRow, sFieldName] = dtExportInfo.Rows[i][sFieldName].ToString();
                }
            }

            c1Flex.Redraw = true;   // 重新绘制
        }
        /// <summary>
        /// 是否为免90天
        /// 寄送时间不计
        /// </summary>
        /// <param name="sFeePsntype">人员类型</param>
        /// <param name="sBirth">出生日期</param>
        /// <param name="isEnable">出生日期是否为空 ，是为true 不为ture </param>
        /// <returns>为90天则为真</returns>
        public static bool IsFLag90Day(string sFeePsntype, string sBirth, out bool isEnable)
        {

            bool bResult = false;
            isEnable = false;
            if (string.IsNullOrEmpty(sFeePsntype) || string.IsNullOrEmpty(sBirth))
            {
                bResult = false;
            }
            else if (sFeePsntype != "23")
            {
                bResult = false;
                isEnable = false;
            }
            else
            {
                string sDate;
                DateTime dtgetDate = DateTime.Now;


                // Formatting today as yyyy-MM-dd and parsing it back drops the time of day, so the
                // comparison is by date only.
                sDate = dtgetDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                // This is true when the birth date plus one year is on or after today, so someone
                // whose first birthday is today still counts. isEnable is set to the same value as
                // the result.
                if ((Convert.ToDateTime(DataConvert.GetDisplayDatetimeEx(sBirth)).AddYears(1) >= Convert.ToDateTime(sDate)))
                {
                    bResult = true;
                    isEnable = true;
                }
                else
                {
                    bResult = false;
                    isEnable = false;
                }
            }

            return bResult;
        }
    }
}
