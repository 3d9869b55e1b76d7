/*
 * Helpers for the C1 input controls. The main one narrows a combo's bound list as the user types.
 * MatchCboByTextOnKeyUp keeps the last search text in the combo's Tag. On each key it rebuilds
 * that search's LIKE clause through ConstructComboChangeFilterString, strips it from the current
 * RowFilter to recover the base filter, and then ANDs a clause for the new text onto that base.
 * The Tag therefore has to hold exactly the text behind the clause now in the filter, or the old
 * clause cannot be found and removed. The remaining helpers block non-digit keys, reset cleared
 * date boxes, forward Enter handling and delete grid rows by a check column.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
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
            // Split always returns at least one element, even for an empty string, so the loop
            // appends at least one " or " and the removal below never goes negative.
            string[] sArray = sFilterFields.Split(',');
            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < sArray.Length; i++)
            {
                // Single quotes are doubled so that text such as A'b stays a literal inside the
                // expression. For "CODE,NAME" this gives (CODE like '%A''b%' or NAME like
                // '%A''b%').
                sb.Append(sArray[i])
                    .Append(" like '%")
                    .Append(text.Replace("'", "''"))
                    .Append("%' or ");
            }

            // This drops the trailing " or " left by the last field.
            sb.Remove(sb.Length - 4, 4);

            return string.Format("({0})", sb.ToString());
        }

        /// <summary>
        /// 匹配下拉列表
        /// </summary>
        /// <param name="cboList">下拉列表对象</param>
        /// <param name="e">键盘事件参数</param>
        /// <param name="sFilterFields">过滤字段列表</param>
        public static void MatchCboByTextOnKeyUp(this C1Combo cboList, KeyEventArgs e, string sFilterFields = "CODE,NAME")
        {
            // The default fields are CODE and NAME, and the list stays open even when only one
            // item matches.
            MatchCboByTextOnKeyUp(cboList, e, sFilterFields, false);
        }

        /// <summary>
        /// 匹配下拉列表
        /// </summary>
        /// <param name="cboList">下拉列表对象</param>
        /// <param name="e">键盘事件参数</param>
        /// <param name="sFilterFields">过滤字段列表</param>
        /// <param name="closeOnSingleMatch">只匹配到一项时选中该项并关闭下拉列表</param>
        public static void MatchCboByTextOnKeyUp(this C1Combo cboList, KeyEventArgs e, string sFilterFields, bool closeOnSingleMatch)
        {
            string filter = string.Empty;
            string newFilter = string.Empty;

            if (cboList != null)
            {
                // Escape only closes the list and leaves the filter and the Tag unchanged.
                if (e.KeyCode == Keys.Escape)
                {
                    cboList.CloseCombo();
                    return;
                }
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
                        // This removes the previous search clause to recover the base filter. For
                        // example, " (Type=1) AND (CODE like '%a%' or NAME like '%a%') " with the
                        // Tag "a" trims to " (Type=1) AND". Dropping the AND and the outer
                        // parentheses then leaves "Type=1".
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
                    // Arrow keys move through the list without changing the search, so the filter
                    // and the Tag are kept.
                    if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                    {
                        cboList.Tag = cboList.Text.Trim();//接受新的查询条件
                        if (cboList.Tag != null && !string.IsNullOrEmpty(cboList.Tag.ToString()))
                        {
                            if (!string.IsNullOrEmpty(filter))
                            {
                                // The base filter is wrapped in parentheses with a leading space.
                                // This is the same shape that the stripping above takes apart on
                                // the next key.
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
                            // Empty text restores the base filter alone, so the whole list is
                            // shown again.
                            dataView.RowFilter = filter;
                        }
                        // The trimmed text is written back and the caret is placed at its end, so
                        // typing continues after the last character.
                        cboList.Text = cboList.Tag.ToString();
                        cboList.Select(cboList.Text.Length, 0);
                    }
                    // With exactly one match, the value is set from the ValueMember column's text.
                    // More than one match opens the list, and zero matches leaves it as it is.
                    if (dataView.Count == 1)
                    {
                        cboList.SelectedValue = cboList.Columns[cboList.ValueMember].Text;
                        if (closeOnSingleMatch)
                        {
                            cboList.CloseCombo();
                        }
                    }
                    else if (dataView.Count > 1)
                    {
                        cboList.OpenCombo();
                    }
                }
            }
        }

        /// <summary>
        /// 窗口上回车键的焦点跳转控制
        /// </summary>
        public static void FormKeyDown(Form form, object sender, KeyEventArgs e)
        {
            ControlCommon.FormKeyDown(form, sender, e);
        }

        ///<summary>
        ///只能输入数字与删除键，其他按键不起作用
        ///</summary>
        public static void C1NumericSet(C1NumericEdit numEdit, KeyPressEventArgs e)
        {
            if (numEdit != null)
            {
                // Character 8 is backspace. Every other key that is not a number is marked
                // handled, so it is never entered.
                if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 时间文本编辑框的文本改变添加
        /// </summary>
        /// <param name="c1DateEdit"></param>
        public static void c1DateEdit_TextChanged(C1DateEdit c1DateEdit)
        {
            // When the text is cleared, Value is set to null so that the old date does not stay
            // behind the empty box.
            if (c1DateEdit.Text == string.Empty)
            {
                c1DateEdit.Value = null;
            }
        }

        /// <summary>
        /// 从表格中移除选择列的值等于 selected 的行
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="selColName">选择列名</param>
        /// <param name="selected">要移除的选择状态</param>
        public static void RemoveSelectedRowFromGrid(this C1.Win.C1FlexGrid.C1FlexGrid grid, string selColName, bool selected)
        {
            // The loop runs from the last row backwards, so removing a row never shifts rows that
            // have not been visited yet. It stops at Rows.Fixed so header rows are never tested. A
            // null cell converts to false, so it is removed only when selected is false.
            for (int i = grid.Rows.Count - 1; i >= grid.Rows.Fixed; i--)
            {
                if (Convert.ToBoolean(grid[i, selColName]) == selected)
                {
                    grid.Rows.Remove(i);
                }
            }
        }
    }
}
