/*
 * Helpers for export screens: one splits a pipe-delimited field list, and the other copies a
 * DataTable into a grid by matching each non-fixed grid column name to a table column of the same
 * name.
 */
using System;
using C1.Win.C1FlexGrid;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    public static class CommonFunction
    {
        /// <summary>
        /// 取得导出列与英文数据库字段列表
        /// </summary>
        /// <param name="p_sFields"></param>
        /// <returns></returns>
        public static string[] GetFieldList(string p_sFields)
        {
            // Drops the last character before splitting, so the input is expected to end with '|'.
            // "NAME|SSN|" gives {"NAME","SSN"}, and an empty string makes Substring throw.
            string[] p_cFields = p_sFields.Substring(0, p_sFields.Length - 1).Split('|');
            return p_cFields;
        }

        /// <summary>
        /// 查询并显示报表信息
        /// </summary>
        public static void QueryAndDisplayInfo(C1FlexGrid c1Flex, DataTable dtExportInfo)
        {
            int rows = 0;
            c1Flex.Redraw = false;

            // The grid gets its fixed rows plus one row per data row; 1 fixed row and 3 data rows
            // give 4 rows, filled from index 1. Every non-fixed grid column name must exist in the
            // table.
            c1Flex.Rows.Count = c1Flex.Rows.Fixed + dtExportInfo.Rows.Count;
            for (int i = 0; i < dtExportInfo.Rows.Count; i++)
            {
                rows = c1Flex.Rows.Fixed + i;

                for (int j = c1Flex.Cols.Fixed; j < c1Flex.Cols.Count; j++)
                {
                    string sName = c1Flex.Cols[j].Name;
                    c1Flex[rows, sName] = dtExportInfo.Rows[i][sName].ToString();
                }
            }
            c1Flex.Redraw = true;
        }
    }
}
