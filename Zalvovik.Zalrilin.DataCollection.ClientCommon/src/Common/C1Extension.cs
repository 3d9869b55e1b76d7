/*
 * Helpers for C1 input controls. The main path filters a C1Combo's DataView as the user types. On
 * each key up it removes the previous search condition from the row filter, using the search text
 * kept in the combo's Tag. It then adds a LIKE condition over the given fields for the new text,
 * and selects the single match or opens the list. The other helpers drop non-numeric key presses,
 * search a grid column for a value and handle emptied date edits.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using System.Linq;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 客户端C1控件扩展
    /// </summary>
    public static class C1Extension
    {
        /// <summary>
        /// 构建下拉列表联合查询过滤条件
        /// </summary>
        /// <param name="text">查询文本框内容</param>
        /// <param name="sFilterFields">过滤字段列表</param>
        /// <returns>联合查询过滤条件</returns>
        private static string ConstructComboChangeFilterString(string text, string sFilterFields)
        {
            // Example: text "ab" with fields "CODE,NAME" builds "(CODE like '%ab%' or NAME like
            // '%ab%')".
            string[] sArray = sFilterFields.Split(',');
            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < sArray.Length; i++)
            {
                sb.Append(sArray[i])
                    .Append(" like '%")
                    .Append(EscapeLikeValue(text))
                    .Append("%' or ");
            }

            // Drops the trailing " or ", four characters; Split always returns at least one field,
            // so at least one condition has been appended.
            sb.Remove(sb.Length - 4, 4);

            return string.Format("({0})", sb.ToString());
        }

        /// <summary>
        /// 转义LIKE条件中的特殊字符
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Wildcard and bracket characters are wrapped in brackets so the DataView filter
                // treats them literally, for example "50%" becomes "50[%]"; a single quote is
                // doubled so it stays inside the string literal.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 匹配下拉列表
        /// </summary>
        /// <param name="cboList">下拉列表对象</param>
        /// <param name="e">键盘事件参数</param>
        /// <param name="sFilterFields">过滤字段列表</param>
        public static void MatchCboByTextOnKeyUp(C1Combo cboList, KeyEventArgs e, string sFilterFields = "CODE,NAME")
        {
            string filter = string.Empty;
            string newFilter = string.Empty;

            if (cboList != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    cboList.CloseCombo();
                    return;
                }
                // Only DataTable and DataView sources are recognised; any other source leaves this
                // unattached view.
                DataView dataView = new DataView();
                if (cboList.DataSource is DataTable)
                {
                    dataView = ((DataTable)cboList.DataSource).DefaultView;
                }
                else if (cboList.DataSource is DataView)
                {
                    dataView = cboList.DataSource as DataView;
                }
                filter = dataView.RowFilter;//取得comboBox.DataSource的行过滤条件
                if (!string.IsNullOrEmpty(filter))
                {
                    //取得原有搜索条件
                    string oldStr = cboList.Tag == null ? string.Empty : ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields);
                    if (!string.IsNullOrEmpty(oldStr))
                    {
                        // Example: with a base filter "STATUS='1'" and old text "a", the filter "
                        // (STATUS='1') AND (CODE like '%a%' or NAME like '%a%') " becomes "
                        // (STATUS='1') AND". The branch below cuts "AND" and the outer brackets,
                        // leaving "STATUS='1'". With no base filter the replace leaves an empty
                        // string.
                        filter = dataView.RowFilter.Replace(oldStr, "").TrimEnd();//保存过滤条件
                        if (filter.EndsWith("AND", StringComparison.CurrentCultureIgnoreCase))
                        {//除关键字“AND”，去掉包含的“（）”
                            filter = filter.Remove(filter.Length - 3);
                            filter = filter.Substring(filter.IndexOf("(") + 1);
                            filter = filter.Substring(0, filter.LastIndexOf(")"));
                        }
                    }
                }
                if (dataView != null)
                {
                    // Arrow keys only move through the open list, so they keep the current filter
                    // and text.
                    if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                    {
                        // The new text becomes the old condition to strip on the next key up.
                        cboList.Tag = cboList.Text.Trim();//接受新的查询条件
                        if (cboList.Tag != null && !string.IsNullOrEmpty(cboList.Tag.ToString()))
                        {
                            if (!string.IsNullOrEmpty(filter))
                            {
                                newFilter = string.Format(" ({0}) AND {1} ", filter, ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields));
                            }
                            else
                            {
                                newFilter = ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields);
                            }
                            dataView.RowFilter = newFilter;
                        }
                        else
                        {
                            // Empty text drops the search condition and restores the base filter.
                            dataView.RowFilter = filter;
                        }
                        cboList.Text = cboList.Tag.ToString();
                        // Puts the caret after the text so typing continues at the end.
                        cboList.Select(cboList.Text.Length, 0);
                    }
                    // One remaining row is selected through the value column's text; more than one
                    // opens the list for choosing, and no rows leaves the selection unchanged.
                    if (dataView.Count == 1)
                    {
                        cboList.SelectedValue = cboList.Columns[cboList.ValueMember].Text;
                    }
                    else if (dataView.Count > 1)
                    {
                        cboList.OpenCombo();
                    }
                }
            }
        }

        /// <summary>
        /// Event-handler form: a sender that is not a C1Combo becomes null, and the other overload
        /// then does nothing.
        /// </summary>
        public static void MatchCboByTextOnKeyUp(object sender, KeyEventArgs e, string sFilterFields = "CODE,NAME")
        {
            C1Combo cboList = sender as C1Combo;
            MatchCboByTextOnKeyUp(cboList, e, sFilterFields);
        }

        ///<summary>
        ///只能输入数字与删除键，其他按键不起作用
        ///</summary>
        public static void C1NumericSet(C1NumericEdit numEdit, KeyPressEventArgs e)
        {
            if (numEdit != null)
            {
                // Allows digits and backspace (char 8); every other key press is marked handled
                // and dropped. Char.IsNumber also accepts non-ASCII numeric characters.
                if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 判断是否存在于FlexGrid某列
        /// </summary>
        /// <param name="p_sValue"></param>
        /// <param name="p_oGrid"></param>
        /// <param name="p_sColumn"></param>
        /// <returns></returns>
        public static bool IsExistedInAColumnOfAFlexGrid(string p_sValue, C1FlexGrid p_oGrid, string p_sColumn)
        {
            bool bResult = false;

            // Scans data rows only, after the fixed rows, and skips null cells. The comparison is
            // exact and case-sensitive on the cell's ToString.
            for (int i = p_oGrid.Rows.Fixed; i < p_oGrid.Rows.Count; ++i)
            {
                if (p_oGrid[i, p_sColumn] != null && p_sValue.Equals(p_oGrid[i, p_sColumn].ToString()))
                {
                    bResult = true;

                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 时间文本编辑框的文本改变添加
        /// </summary>
        /// <param name="c1DateEdit"></param>

        public static void c1DateEdit_TextChanged(C1DateEdit c1DateEdit)
        {
            // Clearing the text also clears Value, so an emptied edit reads as no date rather than
            // keeping the last one.
            if (c1DateEdit.Text == string.Empty)
            {
                c1DateEdit.Value = null;
            }
        }

        public static void Form_KeyDown_c1DateEdit(C1DateEdit c1DataEdit)
        {
            // Acts only on an empty edit; SendKeys sends the Escape key to whichever control has
            // focus.
            if (c1DataEdit.Text == string.Empty)
            {
                SendKeys.Send("{Esc}");
            }
        }
    }
}
