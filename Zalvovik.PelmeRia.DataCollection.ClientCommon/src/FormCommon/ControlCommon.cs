/*
 * Static helpers shared by the client's Windows Forms screens. They clear and fill inputs and
 * C1FlexGrid tables, bind C1Combo lists, move focus on Enter and validate input. Most helpers walk
 * the control tree recursively through Controls, so they act on a whole form or panel at once. The
 * validators read a control's value through GetControlValue and show a message box through Alert,
 * which also brings the failing control into view and focus; they stop at the first failure. Grid
 * helpers start from Rows.Fixed or Cols.Fixed, so they never touch header rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 自动化实现数据采集客户端公共部分
    /// </summary>
    public static class ControlCommon
    {
        #region 窗口公共方法——方便控件添加货控制

        /// <summary>
        /// 选择文本框中所有的文字
        /// </summary>
        /// <param name="control">C1Input的文本控件</param>
        public static void SelectAllText(this Control control)
        {
            // Only gives focus, and only to a TextBox or C1TextBox; other controls are left alone
            // and no selection call is made here.
            bool flag = false;

            if (control is TextBox)
                flag = true;
            else if (control is C1TextBox)
                flag = true;

            if (flag)
                control.Focus();
        }

        /// <summary>
        /// 文本为空时清空下拉框的选中值
        /// </summary>
        /// <param name="cboControl"></param>
        public static void ClearIndex(C1Combo cboControl)
        {
            // Whitespace-only text counts as empty, so a blanked combo also drops its selected
            // value.
            if (cboControl.Text.Trim().Equals(""))
                cboControl.SelectedValue = "";
        }

        /// <summary>
        /// 获取列表所选择记录的主键（多个键名以“,”分隔时，各键值以“,”连接）
        /// </summary>
        /// <param name="selColName">选择列的名称</param>
        /// <param name="keyName">键名称</param>
        /// <param name="grid">列表</param>
        /// <returns></returns>
        public static List<string> GetSelectKeyValueList(string selColName, string keyName, C1FlexGrid grid)
        {
            // Walks the data rows below the fixed rows and collects a key string for each row
            // whose selection cell converts to true; a null cell reads as false, while text that
            // is not a boolean throws FormatException.
            List<string> keyValueList = new List<string>();
            string[] keyNames = keyName.Split(',');
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grid[i, selColName]))
                {
                    string[] values = new string[keyNames.Length];
                    for (int k = 0; k < keyNames.Length; k++)
                    {
                        values[k] = Convert.ToString(grid[i, keyNames[k].Trim()]);
                    }
                    // With keyName ID, SEQ and a checked row holding 5 and 2, the entry is 5,2;
                    // key names are trimmed before use, so spaces after commas are harmless.
                    keyValueList.Add(string.Join(",", values));
                }
            }
            return keyValueList;
        }

        /// <summary>
        /// 按“列名|标题”设置列表的列
        /// </summary>
        public static void SetGridColumns(C1FlexGrid grid, string[] columns)
        {
            // Existing data rows and non-fixed columns are discarded before the new columns are
            // added in array order.
            grid.Rows.Count = grid.Rows.Fixed;
            grid.Cols.Count = grid.Cols.Fixed;
            foreach (string column in columns)
            {
                // Each entry must contain a | separator: NAME|姓名 gives the column name NAME with
                // that caption, while an entry without one throws IndexOutOfRangeException.
                string[] nameAndCaption = column.Split('|');
                Column col = grid.Cols.Add();
                col.Name = nameAndCaption[0];
                col.Caption = nameAndCaption[1];
            }
        }

        /// <summary>
        /// 用DataTable中的数据填充C1FlexGrid
        /// </summary>
        /// <param name="grid">C1FlexGrid</param>
        /// <param name="dt">DataTable</param>
        public static void FillGrid(C1FlexGrid grid, DataTable dt)
        {
            // Redraw and layout are suspended while cells are written one by one and resumed after
            // the columns are auto-sized, so the grid repaints once.
            grid.Redraw = false;
            grid.SuspendLayout();
            // Shrinking to the fixed rows first drops every old row, so values from a previous
            // fill do not survive in columns the new table lacks.
            grid.Rows.Count = grid.Rows.Fixed;
            grid.Rows.Count = dt.Rows.Count + grid.Rows.Fixed;
            for (int i = grid.Rows.Fixed; i < dt.Rows.Count + grid.Rows.Fixed; i++)
            {
                for (int j = 0; j < grid.Cols.Count; j++)
                {
                    string colName = grid.Cols[j].Name;
                    // Cells are copied by column name, so grid columns without a name or without a
                    // same-named table column stay empty, and extra table columns are ignored.
                    if (!string.IsNullOrEmpty(colName) && dt.Columns.Contains(colName))
                    {
                        grid[i, colName] = dt.Rows[i - grid.Rows.Fixed][colName];
                    }
                }
            }

            grid.AutoSizeCols();
            grid.ResumeLayout();
            grid.Redraw = true;
        }

        /// <summary>
        /// 清空C1FlexGrid
        /// </summary>
        /// <param name="grid">要清空的C1FlexGrid</param>
        public static void ClearC1FlexGrid(C1FlexGrid grid)
        {
            // An unbound grid loses its data rows. For a bound DataTable the rows are cleared in
            // the table itself, which every other user of that table sees. A DataView gets a
            // filter that matches nothing, so its rows are hidden but kept, and any other source
            // throws.
            if (grid.DataSource == null)
                grid.Rows.Count = grid.Rows.Fixed;
            else if (grid.DataSource is DataTable)
                (grid.DataSource as DataTable).Rows.Clear();
            else if (grid.DataSource is DataView)
                (grid.DataSource as DataView).RowFilter = "1=0";//直接设定调制
            else
                throw new ArgumentOutOfRangeException("传入表格参数不含有不支持的数据源格式。");
        }

        /// <summary>
        /// 清空下拉框
        /// </summary>
        public static void ClearCombo(this C1Combo cboControl)
        {
            cboControl.SelectedIndex = -1;//一定要放在前面
            cboControl.Text = string.Empty;
        }

        /// <summary>
        /// 清空容器（或控件本身）中输入控件的内容
        /// </summary>
        /// <param name="container"></param>
        public static void ClearForm(Control container)
        {
            // Input controls are cleared directly and are not descended into. Any other control,
            // such as a panel, tab page or group box, is treated as a container, and each of its
            // children is cleared recursively. Labels and other leaves have no children and stay
            // unchanged.
            if (container is C1Combo)
            {
                ClearCombo(container as C1Combo);
            }
            else if (container is C1TextBox)
            {
                (container as C1TextBox).Value = null;
                container.Text = string.Empty;
            }
            else if (container is TextBox)
            {
                container.Text = string.Empty;
            }
            else if (container is CheckBox)
            {
                (container as CheckBox).Checked = false;
            }
            else
            {
                foreach (Control c in container.Controls)
                {
                    ClearForm(c);
                }
            }
        }

        /// <summary>
        /// 控件的值转化成XML的String
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string GetControlValueToXMLString(Control c)
        {
            // Writes the control's own element first and then appends each child's elements after
            // it, depth first, instead of nesting them; a panel p holding a text box t with text x
            // gives <p></p><t>x</t>. Text is placed in the element as it stands.
            string para = string.Empty;
            para += string.Format("<{0}>{1}</{0}>", c.Name, c.Text);
            foreach (Control cs in c.Controls)
            {
                para += ControlCommon.GetControlValueToXMLString(cs);
            }

            return para;
        }

        /// <summary>
        /// 把一人多条的定点医院记录合并为一条记录：除指定列外其余列相同的行合为一行，
        /// 指定列依次展开为“列名1”、“列名2”……
        /// </summary>
        /// <param name="dtSource">定点医院记录</param>
        /// <param name="columnNames">要展开的列名，以“,”分隔</param>
        /// <returns></returns>
        public static DataTable ChangeDataToRecordForOutHosp(DataTable dtSource, string columnNames)
        {
            // Rows that agree in every column except the listed ones are merged into one result
            // row, and each listed column is spread into numbered columns in order of appearance.
            // For example, with columnNames hosp and rows (ID 1, HOSP A), (ID 1, HOSP B), (ID 2,
            // HOSP C), the result has columns ID, HOSP1, HOSP2 and rows (1, A, B) and (2, C,
            // empty).
            List<string> spreadColumns = new List<string>();
            foreach (string name in columnNames.Split(','))
            {
                spreadColumns.Add(name.Trim().ToUpper());
            }

            DataTable dtResult = new DataTable(dtSource.TableName);
            List<DataColumn> keyColumns = new List<DataColumn>();
            // Column names are matched case-insensitively through ToUpper; all remaining columns
            // keep their order and type and form the grouping key.
            foreach (DataColumn col in dtSource.Columns)
            {
                if (!spreadColumns.Contains(col.ColumnName.ToUpper()))
                {
                    keyColumns.Add(col);
                    dtResult.Columns.Add(col.ColumnName, col.DataType);
                }
            }

            Dictionary<string, DataRow> records = new Dictionary<string, DataRow>();
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (DataRow row in dtSource.Rows)
            {
                List<string> keyValues = new List<string>();
                foreach (DataColumn col in keyColumns)
                {
                    keyValues.Add(Convert.ToString(row[col]));
                }
                string key = string.Join("\u0001", keyValues.ToArray());

                DataRow record;
                if (!records.TryGetValue(key, out record))
                {
                    record = dtResult.NewRow();
                    foreach (DataColumn col in keyColumns)
                    {
                        record[col.ColumnName] = row[col];
                    }
                    dtResult.Rows.Add(record);
                    records.Add(key, record);
                    counts.Add(key, 0);
                }

                // counts holds how many source rows have been merged into each key so far; the
                // first row of a key gets index 1, the second 2, and so on.
                int index = ++counts[key];
                foreach (DataColumn col in dtSource.Columns)
                {
                    if (spreadColumns.Contains(col.ColumnName.ToUpper()))
                    {
                        // The new name keeps the source column's casing, and a numbered column is
                        // added the first time any group needs it, so the table is as wide as the
                        // largest group and smaller groups leave the extra cells empty.
                        string newName = col.ColumnName + index;
                        if (!dtResult.Columns.Contains(newName))
                        {
                            dtResult.Columns.Add(newName, col.DataType);
                        }
                        record[newName] = row[col];
                    }
                }
            }

            return dtResult;
        }

        #endregion

        #region 公用绑定方法
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        public static void BindingDataTableToComboBox(DataTable p_table, C1Combo p_cboTarget)
        {
            // The shorter overloads only fill in defaults: NAME as the display column, CODE as the
            // value column and an empty row filter, all ending in BindingDataViewToComboBox.
            BindingDataTableToComboBox(p_table, p_cboTarget, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        public static void BindingDataTableToComboBox(DataTable p_table, C1Combo p_cboTarget, string dataViewRowFilter)
        {
            BindingDataTableToComboBox(p_table, p_cboTarget, "NAME", "CODE", dataViewRowFilter);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        public static void BindingDataTableToComboBox(DataTable p_table, C1Combo p_cboTarget, string displayColumnName, string valueColumnName)
        {
            BindingDataTableToComboBox(p_table, p_cboTarget, displayColumnName, valueColumnName, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        public static void BindingDataTableToComboBox(DataTable p_table, C1Combo p_cboTarget, string displayColumnName, string valueColumnName, string dataViewRowFilter)
        {
            // A new DataView is created on each call, so the filter does not change the table's
            // DefaultView or other combos bound to the same table.
            DataView p_dv = new DataView(p_table);
            p_dv.RowFilter = dataViewRowFilter;
            BindingDataViewToComboBox(p_dv, p_cboTarget, displayColumnName, valueColumnName);
        }

        /// <summary>
        /// 绑定DataView到C1Combo
        /// </summary>
        public static void BindingDataViewToComboBox(DataView p_dv, C1Combo p_cboTarget)
        {
            BindingDataViewToComboBox(p_dv, p_cboTarget, "NAME", "CODE");
        }
        /// <summary>
        /// 绑定DataView到C1Combo
        /// </summary>
        public static void BindingDataViewToComboBox(DataView p_dv, C1Combo p_cboTarget, string displayColumnName, string valueColumnName)
        {
            p_cboTarget.DataSource = p_dv;
            p_cboTarget.DisplayMember = displayColumnName;
            p_cboTarget.ValueMember = valueColumnName;

            // The value column is hidden by name so only display text shows, and every display
            // column is then auto-sized to its content.
            p_cboTarget.Splits[0].DisplayColumns[valueColumnName].Visible = false;
            for (int i = 0; i < p_cboTarget.Splits[0].DisplayColumns.Count; i++)
            {
                p_cboTarget.Splits[0].DisplayColumns[i].AutoSize();
            }
        }

        /// <summary>
        /// 修改下拉框数据源的过滤条件
        /// </summary>
        /// <param name="p_cboTarget">绑定到ComboBox的控件</param>
        /// <param name="dataViewRowFilter">过滤条件</param>
        /// <param name="append">是否追加到原有条件</param>
        public static void ChangeComboBoxRowFilter(C1Combo p_cboTarget, string dataViewRowFilter, bool append = false)
        {
            // A null combo or a combo without a data source throws before any filter changes;
            // otherwise the new filter is set on the bound view, which the combo's list follows.
            if (p_cboTarget == null || p_cboTarget.DataSource == null)
            {
                throw new ArgumentOutOfRangeException("下拉列表的数据源为空！");
            }

            DataView dv = null;

            if (p_cboTarget.DataSource is DataTable)
            {
                // For a directly bound DataTable the filter goes on its DefaultView, which is
                // shared by everything else using that view; combos bound through the helpers
                // above have their own DataView instead.
                dv = (p_cboTarget.DataSource as DataTable).DefaultView;
            }
            else if (p_cboTarget.DataSource is DataView)
                dv = (p_cboTarget.DataSource as DataView);
            else
            {
                throw new ArgumentOutOfRangeException("下拉列表的数据源不是数据表或视图！");
            }
            if (append)
            {
                // Appending wraps the new condition in parentheses after the old filter: TYPE='1'
                // with CODE<>'9' becomes TYPE='1' AND (CODE<>'9').
                dv.RowFilter = dv.RowFilter + " AND (" + dataViewRowFilter + ") ";
            }
            else
            {
                dv.RowFilter = dataViewRowFilter;
            }
        }
        #endregion

        #region 公用列表处理方法

        /// <summary>
        /// 全选或全不选某列中的所有CheckBox
        /// </summary>
        /// <param name="grid">数据表格</param>
        /// <param name="columnName">列名</param>
        /// <param name="isChecked">全选或全不选</param>
        public static void CheckedAllCheckBoxInGrid(C1FlexGrid grid, string columnName, bool isChecked)
        {
            // Writes the same boolean into every data row of the column; fixed header rows are
            // skipped.
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                grid[i, columnName] = isChecked;
            }
        }

        /// <summary>
        /// 反选某列中的所有CheckBox
        /// </summary>
        /// <param name="grid">数据表格</param>
        /// <param name="columnName">列名</param>
        public static void SelectReverseInGrid(C1FlexGrid grid, string columnName)
        {
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                // Each cell is flipped through Convert.ToBoolean, so an empty cell reads as false
                // and becomes true.
                grid[i, columnName] = !Convert.ToBoolean(grid[i, columnName]);
            }
        }

        /// <summary>
        /// 设置列表中指定列的可编辑状态，其余列与之相反
        /// </summary>
        /// <param name="grid">数据表格</param>
        /// <param name="columnNames">列名</param>
        /// <param name="allowEdit">指定列是否可编辑</param>
        public static void SetAllowEdit(C1FlexGrid grid, string[] columnNames, bool allowEdit)
        {
            // Grid-level editing is switched on so that the per-column flags alone decide; with
            // names SEL and allowEdit true, only SEL is editable and every other non-fixed column
            // is locked.
            grid.AllowEditing = true;
            List<string> names = new List<string>(columnNames);
            for (int j = grid.Cols.Fixed; j < grid.Cols.Count; j++)
            {
                grid.Cols[j].AllowEditing = names.Contains(grid.Cols[j].Name) ? allowEdit : !allowEdit;
            }
        }

        #endregion

        /// <summary>
        /// 窗口上控件名为Reutrn的控件焦点跳转控制
        /// </summary>
        /// <param name="form"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void FormKeyDown(this Form form, object sender, KeyEventArgs e)
        {
            // Only the Enter key is handled. An empty focused C1DateEdit first gets an Esc
            // keystroke, and then focus moves on. Inside a TabControl it goes to the next tab
            // stop, or to the next page when the current page has no further control. On the last
            // page, or outside any TabControl, a Tab keystroke is sent instead.
            if (e.KeyCode == Keys.Return)
            {
                if (form.ActiveControl is C1DateEdit)
                {
                    Form_KeyDown_c1DateEdit(form.ActiveControl as C1DateEdit);
                }
                else
                {
                    Form_KeyDown_c1DateEdit_ChildControl(form);
                }
                // Walks up from the active control to its nearest TabControl ancestor; tab
                // controls further up are not considered.
                Control cp = form.ActiveControl == null ? null : form.ActiveControl.Parent;
                while (cp != null && !(cp is TabControl))
                {
                    cp = cp.Parent;
                }

                if (cp != null && cp is TabControl)
                {
                    TabControl tc = (TabControl)cp;

                    // SelectNextControl is called with wrap false, so it returns false at the last
                    // tab stop instead of jumping back to the first, which lets the code advance
                    // to the next page.
                    if (!tc.SelectNextControl(form.ActiveControl, true, true, true, false))
                    {
                        if (tc.SelectedTab != tc.TabPages[tc.TabPages.Count - 1])
                        {
                            tc.SelectTab(tc.TabPages.IndexOf(tc.SelectedTab) + 1);
                        }
                        else
                        {
                            SendKeys.Send("{tab}");
                        }
                    }
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        static void Form_KeyDown_c1DateEdit_ChildControl(Control control)
        {
            // Searches the whole control tree for a focused C1DateEdit and handles the first one
            // found in each branch; this path runs when the form's ActiveControl is not itself a
            // C1DateEdit.
            if (control.Focused && control is C1DateEdit)
            {
                Form_KeyDown_c1DateEdit(control as C1DateEdit);
                return;
            }
            foreach (Control c in control.Controls)
            {
                Form_KeyDown_c1DateEdit_ChildControl(c);
            }
        }

        /// <summary>
        /// 当日期编辑控件值为空按回车键时退出
        /// </summary>
        /// <param name="c1DataEdit"></param>
        public static void Form_KeyDown_c1DateEdit(this C1DateEdit c1DataEdit)
        {
            // SendKeys queues an Esc keystroke to the active window rather than acting on the
            // control directly, and only when the text is exactly empty.
            if (c1DataEdit.Text == string.Empty)
            {
                SendKeys.Send("{Esc}");
            }
        }

        #region 公用校验器（方法名称起为CheckControlValue**）

        /// <summary>
        /// 弹出校验提示
        /// </summary>
        /// <param name="message"></param>
        /// <param name="c"></param>
        public static void Alert(string message, Control c = null)
        {
            // With a control, the message box is owned by that control's form, and the control is
            // brought into view and focused after the box closes; without one, the box has no
            // owner and focus is left alone.
            if (c != null)
            {
                MessageBox.Show(c.FindForm(), message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetControlFocus(c);
            }
            else
            {
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        static void SetControlFocus(Control c)
        {
            // The first focus attempt comes before the tab page switch, so a control on a hidden
            // page gets focus only through the final Focus call.
            ControlCommon.SelectAllText(c);
            Control cp = c.Parent;
            while (cp != null && !(cp is TabControl))
            {
                cp = cp.Parent;
            }

            if (cp != null && cp is TabControl)
            {
                TabControl tc = cp as TabControl;
                foreach (TabPage tp in tc.TabPages)
                {
                    // Pages are searched recursively by the control's Name; the first page holding
                    // any control with that name is selected.
                    if (tp.Controls.Find(c.Name, true).Length > 0)
                    {
                        tc.SelectedTab = tp;
                        break;
                    }
                }
            }

            if (c.CanFocus)
                c.Focus();
        }

        /// <summary>
        /// 取得控件的值（下拉框取选中值，C1输入框取Value，其他取Text）
        /// </summary>
        static object GetControlValue(Control c)
        {
            // A C1Combo gives SelectedValue, a C1TextBox its Value and anything else its Text;
            // DBNull is turned into null so the validators treat both the same.
            object value;
            if (c is C1Combo)
            {
                value = (c as C1Combo).SelectedValue;
            }
            else if (c is C1TextBox)
            {
                value = (c as C1TextBox).Value;
            }
            else
            {
                value = c.Text;
            }

            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        public static bool CheckControlValueNotNull(Control c, string Name, string discription = "不能为空！")
        {
            // Text is not trimmed, so whitespace-only input passes; a failure for a field
            // captioned 姓名 shows “姓名”不能为空！ with the default description.
            object value = GetControlValue(c);
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                Alert(string.Format("“{0}”{1}", Name, discription), c);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        public static bool CheckControlValueNotNull(ControlAndDiscription cd)
        {
            return CheckControlValueNotNull(cd.Control, cd.ControlCaption, cd.Discription_NotNull);
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        public static bool CheckControlValueNotNull(IList<ControlAndDiscription> cdList)
        {
            // Stops at the first failing entry, so the user sees one message and focus lands on
            // that control.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValueNotNull(cd) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 长度校验（最小长度与最大长度相同时长度必须相等）
        /// </summary>
        public static bool CheckControlValueLength(ControlAndDiscription cd)
        {
            // A null value skips the length check and passes; the length is measured with
            // DataVerify.GetStringLength.
            object value = GetControlValue(cd.Control);
            if (value != null)
            {
                int length = DataVerify.GetStringLength(value.ToString());
                // Different limits give a range test and equal limits an exact test: with
                // MinLength 6 and MaxLength 18 a value of length 5 fails as too short, while both
                // limits at 8 reject anything but 8. Called directly with both at 0, only an empty
                // value passes.
                if (cd.MinLength != cd.MaxLength)
                {
                    if (length < cd.MinLength)
                    {
                        Alert(string.Format("“{0}”{1}不能少于{2}位!", cd.ControlCaption, cd.Discription_Length, cd.MinLength), cd.Control);
                        return false;
                    }
                    else if (length > cd.MaxLength)
                    {
                        Alert(string.Format("“{0}”{1}不能多于{2}位!", cd.ControlCaption, cd.Discription_Length, cd.MaxLength), cd.Control);
                        return false;
                    }
                }
                else if (length != cd.MinLength)
                {
                    Alert(string.Format("“{0}”{1}必须为{2}位!", cd.ControlCaption, cd.Discription_Length, cd.MinLength), cd.Control);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 进行各项校验：非空，长度（MaxLength为0时不校验长度）
        /// </summary>
        public static bool CheckControlValue(ControlAndDiscription cd)
        {
            // The not-null check runs first and short-circuits, so an empty required field reports
            // only the empty-field message; with MaxLength 0 the length check is skipped whatever
            // MinLength holds.
            if (cd.NotNull && !CheckControlValueNotNull(cd))
            {
                return false;
            }

            if (cd.MaxLength != 0 && !CheckControlValueLength(cd))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 进行各项校验
        /// </summary>
        public static bool CheckControlValue(params ControlAndDiscription[] cdList)
        {
            // Checks each entry in turn and stops at the first failure, so later controls are
            // neither checked nor alerted.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValue(cd) == false)
                    return false;
            }

            return true;
        }
        #endregion

        #region 公用控件控制方法

        /// <summary>
        /// 设置Control中只读信息，及大部分控件的是否可以编辑
        /// </summary>
        public static void SetReadOnly(Control container, bool state = true, bool hasChildren = true)
        {
            // Children are set before the container; hasChildren is not passed down, so nested
            // levels always recurse fully.
            if (hasChildren)
            {
                foreach (Control c in container.Controls)
                {
                    SetReadOnly(c, state);
                }
            }
            SetControlReadOnly(container, state);
        }

        static void SetControlReadOnly(Control c, bool state)
        {
            // C1TextBox and C1Combo get ReadOnly, a plain TextBox is disabled instead, and every
            // other control type is left unchanged.
            if (c is C1TextBox)
            {
                (c as C1TextBox).ReadOnly = state;
            }
            else if (c is C1Combo)
            {
                (c as C1Combo).ReadOnly = state;
            }
            else if (c is TextBox)
            {
                c.Enabled = !state;
            }
        }

        /// <summary>
        /// 设置指定名称控件的可编辑状态
        /// </summary>
        /// <param name="keys">名称为key的控件必须存在，否则抛出异常</param>
        public static void SetControlEnabled(Control container, bool enabled, bool searchAllChildren = true, params string[] keys)
        {
            // Each name is looked up with Controls.Find, and every matching control is set through
            // SetControlReadOnly, so enabled false makes C1 inputs read-only and disables plain
            // TextBoxes.
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentNullException("参数控件名称不能为空！");
            }

            foreach (var key in keys)
            {
                bool findFlag = false;
                foreach (Control c in container.Controls.Find(key, searchAllChildren))
                {
                    findFlag = true;
                    SetControlReadOnly(c, !enabled);
                }
                if (!findFlag)
                {
                    // A name with no match throws, but controls matched by earlier names in keys
                    // have already been changed.
                    throw new NullReferenceException(string.Format("不存在名称为{0}指定控件！", key));
                }
            }
        }
        #endregion
    }
}
