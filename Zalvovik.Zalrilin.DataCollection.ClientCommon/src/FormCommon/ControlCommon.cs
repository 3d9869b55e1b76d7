/*
 * Static helpers for the data-collection client's WinForms screens. They move rows between
 * C1FlexGrid grids, DataTables and DataSets, bind DataTables and DataViews to C1Combo and ComboBox
 * controls (defaulting to NAME for display and CODE for value), and narrow a combo's rows as the
 * user types. They also validate control values, navigate focus with the Enter key across
 * TabControl pages, and switch controls between editable and read-only. Overloads pass defaults
 * down to the most specific overload. The validators stop at the first failure, show one message
 * box and move focus to the failing control, switching to its tab page first. The type-ahead
 * filter keeps the last typed text in the combo's Tag so that the next key-up can remove the old
 * filter fragment before adding the new one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using C1.Win.C1List;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 自动化实现数据采集客户端公共部分
    /// </summary>
    public partial class ControlCommon
    {
        #region 窗口公共方法——方便控件添加货控制

        /// <summary>
        /// 把源表总的记录添加到目标表中
        /// </summary>
        /// <param name="sourceGrid"></param>
        /// <param name="targetGrid"></param>
        /// <param name="selectedItemsAfterAdded"></param>
        /// <param name="isAll">如果为true说明把源表总的全部记录添加到目标表中，如果为false,则移动选中的记录</param>
        public static void CopyDataFromSourceFlexGridToDestFlexGrid(C1FlexGrid sourceGrid, C1FlexGrid targetGrid, bool isAll, bool selectedItemsAfterAdded)
        {
            // When the grid holds only fixed header rows, Rows.Count equals Rows.Fixed and there
            // is nothing to copy, so the target is left untouched.
            if (sourceGrid.Rows.Count == sourceGrid.Rows.Fixed)
                return;

            if (isAll)
            {
                // With isAll, the whole data area is selected, from the first non-fixed row and
                // column to the last cell, before the selected rows are read. For example, with 1
                // fixed row and 5 rows in total, rows 1 to 4 are selected.
                sourceGrid.Select(sourceGrid.Rows.Fixed, sourceGrid.Cols.Fixed, sourceGrid.Rows.Count - 1, sourceGrid.Cols.Count - 1);
            }

            var selected = sourceGrid.Rows.Selected;
            int iCount = selected.Count;
            // An empty selection ends the method before the target grid is changed.
            if (iCount == 0)//源表未选中，跳出循环
                return;

            int count = targetGrid.Rows.Count;
            // The array has one slot per source column, including fixed columns. Fixed-column
            // slots are never written, and the same array is refilled for every copied row before
            // it is passed to AddItem.
            string[] rowValue = new string[sourceGrid.Cols.Count];//记录一行的值
            for (int j = 0; j < iCount; j++)
            {
                for (int i = sourceGrid.Cols.Fixed; i < sourceGrid.Cols.Count; i++)
                {
                    rowValue[i] = sourceGrid[selected[j].Index, i].ToString();//按行来取值，并保存到rowValue中
                }
                targetGrid.AddItem(rowValue);//添加源表当前行的记录到目标表中
            }

            //删除源表选中的记录
            for (int j = 0; j < iCount; j++)
            {
                sourceGrid.RemoveItem(selected[j].Index);
            }

            if (selectedItemsAfterAdded)
            {
                // The selection covers rows from the first appended row to the last row and all
                // non-fixed columns of the target.
                targetGrid.Select(count, targetGrid.Cols.Fixed, targetGrid.Rows.Count - 1, targetGrid.Cols.Count - 1);
            }
        }
        /// <summary>
        /// Builds an empty DataTable with one string column per name, in the order given. An empty
        /// array yields a table with no columns, and a repeated name makes Columns.Add throw a
        /// DuplicateNameException.
        /// </summary>
        public static DataTable makeDataTable(string[] columnName)
        {
            DataTable dt = new DataTable();
            DataColumn dtId = null;
            // i holds the array length and j walks the names.
            for (int i = columnName.Length, j = 0; j < i; j++)
            {
                dtId = new DataColumn();
                dtId.DataType = Type.GetType("System.String");
                dtId.ColumnName = columnName[j];
                dt.Columns.Add(dtId);
            }
            return dt;
        }
        /// <summary>
        /// 把C1FlexGrid中的数据填充到DataSet，一般用于打印报表前的数据准备
        /// </summary>
        /// <remarks>
        /// datatable的columnname和c1flexgrid控件的列明一样
        /// </remarks>
        /// <param name="dataSet">传入一个dataSet，目前使用的dataSet只有一个表，和管理系统打印的设计一样</param>
        /// <param name="columnName">数据源中需要用到的columname</param>
        /// <param name="c1FlexGrid"></param>
        public static void FillDataSetWithFlexGridData(DataSet dataSet, string[] columnName, C1FlexGrid c1FlexGrid)
        {
            // Without column names nothing is copied, and the DataSet is left as it was.
            if (columnName == null || columnName.Length == 0)
            {
                return;
            }
            // Data rows start after the fixed header rows; when the grid has only fixed rows, the
            // method returns before the DataSet is touched.
            int startRow = c1FlexGrid.Rows.Fixed, allRow = c1FlexGrid.Rows.Count;
            if (allRow == startRow)
            {
                return;
            }
            // Only the first table of the DataSet is filled, and the new rows are appended after
            // any rows it already holds.
            DataTable rptDataTable = dataSet.Tables[0];
            // i counts data rows from 0, and i + startRow is the grid row. For example, with 1
            // fixed row and 3 rows in total, grid rows 1 and 2 become two new table rows.
            for (int i = 0; i < allRow - startRow; i++)
            {
                DataRow row = rptDataTable.NewRow();
                for (int j = 0; j < columnName.Length; j++)
                {
                    // Each name must be both a grid column Name (the grid indexer looks it up by
                    // name) and a DataTable column, because values are matched by that shared
                    // name.
                    row[columnName[j]] = c1FlexGrid[i + startRow, columnName[j]];
                }
                rptDataTable.Rows.Add(row);
            }
        }


        /// <summary>
        /// 选择文本框中所有的文字
        /// </summary>
        /// <param name="control">C1Input的文本控件</param>
        public static void SelectAllText(Control control)
        {
            // The method only calls Focus, and only for a TextBox, C1TextBox, C1NumericEdit or
            // C1DateEdit; it does not set any text selection itself, and other control types are
            // left alone.
            bool flag = false;

            if (control is TextBox)
                flag = true;
            else if (control is C1.Win.C1Input.C1TextBox)
                flag = true;
            else if (control is C1.Win.C1Input.C1NumericEdit)
                flag = true;
            else if (control is C1.Win.C1Input.C1DateEdit)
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
            // Text that is empty or only whitespace clears the combo's SelectedValue by setting it
            // to an empty string.
            if (cboControl.Text.Trim().Equals(""))
                cboControl.SelectedValue = "";
        }

        /// <summary>
        /// 下拉框中的值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="sFilterFields">过滤的字段名以","分割</param>
        /// <returns></returns>
        public static string DealWhenC1ComboChangeEx(string text, string sFilterFields)
        {
            // Builds a DataView RowFilter that ORs one LIKE test per field in the comma-separated
            // list. For example, text a'b with fields CODE,NAME gives CODE like '%a''b%' or NAME
            // like '%a''b%'; the single quote is doubled so that it stays inside the filter's
            // string literal.
            string[] sFilterFieldsAndTmps = sFilterFields.Split(',');

            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < sFilterFieldsAndTmps.Length; i++)
            {
                // When text is null, nothing is appended between the wildcards, so each test
                // becomes like '%%'.
                sb.Append(sFilterFieldsAndTmps[i]).Append(" like '%").Append(text == null ? text : text.Replace("'", "''")).Append("%' or ");
            }
            // Removes the trailing " or " (four characters) left after the last field.
            sb.Remove(sb.Length - 4, 4);

            return sb.ToString();//过滤字符串 Gender like '%男%' or GCode like '%男%'
        }

        /// <summary>
        /// 为下拉列表设置caption
        /// </summary>
        /// <param name="cboControl"></param>
        /// <param name="captions"></param>
        public static void FillComboCaption(C1Combo cboControl, string[] captions)
        {
            // A combo with no columns is left unchanged.
            if (cboControl.Columns.Count == 0)
                return;
            if (captions == null || captions.Length == 0)
            {
                // With no captions supplied, the first two columns get the default code and value
                // captions.
                cboControl.Columns[0].Caption = "编码";
                cboControl.Columns[1].Caption = "值";
                return;
            }
            // Captions are applied by position starting at column 0, so captions[i] labels
            // Columns[i].
            for (int i = 0; i < captions.Length; i++)
            {
                cboControl.Columns[i].Caption = captions[i];
            }
        }

        /// <summary>
        /// 专门设置部门下拉框的caption
        /// </summary>
        /// <param name="cboControl"></param>
        /// <param name="captions"></param>
        public static void FillDeptCaption(C1Combo cboControl, string[] captions)
        {
            // Follows the same pattern as FillComboCaption, but the defaults are the department
            // code and department captions.
            if (cboControl.Columns.Count == 0)
                return;
            if (captions == null || captions.Length == 0)
            {
                cboControl.Columns[0].Caption = "部门编码";
                cboControl.Columns[1].Caption = "部门";
                return;
            }
            for (int i = 0; i < captions.Length; i++)
            {
                cboControl.Columns[i].Caption = captions[i];
            }
        }

        /// <summary>
        /// 从数据表 (DataTable) 中将记录复制到另一个新数据表.
        /// </summary>
        /// <param name="dt">数据表（DataTable）</param>
        /// <param name="tableName">新建数据表名称</param>
        /// <param name="columnNames">数据表列名</param>
        /// <returns>新建数据表（只包含复制的数据列）</returns>
        public static DataTable CopyDataFromDataTable(DataTable dt, string tableName, string[] columnNames)
        {
            // A null or row-less source yields null rather than an empty table, so callers must
            // check for null before using the result.
            if (dt == null || dt.Rows.Count == 0)
                return null;

            // Every column of the new table is typed as string, whatever the type of the source
            // column.
            DataTable newDataTable = new DataTable(tableName);
            for (int i = 0; i < columnNames.Length; ++i)
            {
                DataColumn idArr = new DataColumn();
                idArr.DataType = Type.GetType("System.String");
                idArr.ColumnName = columnNames[i];
                newDataTable.Columns.Add(idArr);
            }

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                DataRow dr = newDataTable.NewRow();
                for (int j = 0; j < columnNames.Length; ++j)
                {
                    // Each name in columnNames must exist in the source table. Convert.ToString
                    // turns DBNull into an empty string, so null cells arrive as "".
                    dr[columnNames[j]] = Convert.ToString(dt.Rows[i][columnNames[j]]);
                }
                newDataTable.Rows.Add(dr);
            }
            return newDataTable;
        }

        /// <summary>
        /// 填充下拉框中的数据
        /// </summary>
        /// <param name="cbo">下拉列表控件</param>
        /// <param name="itemValues">下拉列表的数据源键值对</param>
        public static void FillCbo(C1Combo cbo, string[] itemValues)
        {

            // Switches the combo to AddItem mode with two columns titled code and name; the titles
            // string separates them with ';'. The combo displays name and returns code as its
            // value.
            cbo.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            cbo.AddItemCols = 2;
            cbo.AddItemTitles("code;name");
            cbo.DisplayMember = "name";
            cbo.ValueMember = "code";

            foreach (string v in itemValues)
            {
                // Each itemValues entry is passed to AddItem as one row.
                cbo.AddItem(v);
            }
            // The first item is selected after filling.
            cbo.SelectedIndex = 0;
            // Hides the code column in the first split, so only names are shown while ValueMember
            // still reads code.
            cbo.Splits[0].DisplayColumns[0].Visible = false;
        }

        /// <summary>
        /// 拷贝DataSet中的数据
        /// </summary>
        /// <param name="dsSource"></param>
        /// <param name="dsDest"></param>
        private void CopyDataSetData(DataSet dsSource, DataSet dsDest)
        {
            // Loops over the destination's table count and reads the source table at the same
            // index, so the source needs at least as many tables as the destination.
            int table = dsDest.Tables.Count;//DataSet中的DataTable数量
            for (int t = 0; t < table; t++)
            {
                DataTable dest = dsDest.Tables[t];//取得目标DataSet中的每个DataTeable
                for (int i = 0; i < dsSource.Tables[t].Rows.Count; i++)//取得原始DataTable中的每一行
                {
                    DataRow drDest = dest.NewRow();
                    // Columns are matched by name: every source column must also exist in the
                    // destination table, and rows are appended after any rows already there.
                    for (int j = 0; j < dsSource.Tables[t].Columns.Count; j++)//取得原DataTable中的每一列
                    {
                        string columnName = dsSource.Tables[t].Columns[j].ColumnName;
                        drDest[columnName] = dsSource.Tables[t].Rows[i][columnName];//取得原DataTable中每行中每列的值
                    }
                    dest.Rows.Add(drDest);
                }
            }
        }
        /// <summary>
        /// 为grid添加一列
        /// </summary>
        /// <param name="c1FlextGrid"></param>
        /// <param name="colName"></param>
        /// <param name="colCaption"></param>
        /// <param name="textAlign"></param>
        /// <param name="textAlignFixed"></param>
        /// <param name="dataType"></param>
        public static void AddColumnToC1FlexGrid(C1FlexGrid c1FlextGrid, string colName, string colCaption, TextAlignEnum textAlign, TextAlignEnum textAlignFixed, Type dataType)
        {
            // Defaults: an empty format and a visible column.
            AddColumnToC1FlexGrid(c1FlextGrid, colName, colCaption, textAlign, textAlignFixed, dataType, "", true);
        }
        /// <summary>
        /// 为grid添加一列
        /// </summary>
        /// <param name="c1FlextGrid"></param>
        /// <param name="colName"></param>
        /// <param name="colCaption"></param>
        /// <param name="textAlign"></param>
        /// <param name="textAlignFixed"></param>
        /// <param name="dataType"></param>
        /// <param name="format"></param>
        public static void AddColumnToC1FlexGrid(C1FlexGrid c1FlextGrid, string colName, string colCaption, TextAlignEnum textAlign, TextAlignEnum textAlignFixed, Type dataType, string format)
        {
            // Defaults: a visible column.
            AddColumnToC1FlexGrid(c1FlextGrid, colName, colCaption, textAlign, textAlignFixed, dataType, format, true);
        }
        /// <summary>
        /// 为grid添加一列
        /// </summary>
        /// <param name="c1FlextGrid"></param>
        /// <param name="colName"></param>
        /// <param name="colCaption"></param>
        /// <param name="textAlign"></param>
        /// <param name="textAlignFixed"></param>
        /// <param name="dataType"></param>
        /// <param name="format"></param>
        /// <param name="visible"></param>
        public static void AddColumnToC1FlexGrid(C1FlexGrid c1FlextGrid, string colName, string colCaption, TextAlignEnum textAlign, TextAlignEnum textAlignFixed, Type dataType, string format, bool visible)
        {
            // Cols.Add appends the new column at the right end of the grid, and each setting below
            // applies to it. Resizing is always allowed.
            Column col = c1FlextGrid.Cols.Add();
            col.Name = colName;
            col.Caption = colCaption;
            col.TextAlign = textAlign;
            col.TextAlignFixed = textAlignFixed;
            col.DataType = dataType;
            col.Format = format;
            col.Visible = visible;
            col.AllowResizing = true;
        }
        /// <summary>
        /// 获取列表所选择记录的主键
        /// </summary>
        /// <param name="selColName">选择列的名称</param>
        /// <param name="keyName">键名称</param>
        /// <param name="grid">列表</param>
        /// <returns></returns>
        public static List<string> GetSelectKeyValueList(string selColName, string keyName, C1FlexGrid grid)
        {
            // Scans the data rows in grid order and collects the key of each row whose selection
            // cell converts to true. Convert.ToBoolean treats a null cell as false. Duplicate keys
            // are kept.
            List<string> keyValueList = new List<string>();
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grid[i, selColName]))
                {
                    keyValueList.Add(grid[i, keyName].ToString());
                }
            }
            return keyValueList;
        }
        /// <summary>
        /// 根据历史记录的情况设置列表的选择状态
        /// </summary>
        /// <param name="selColName">选择列的名称</param>
        /// <param name="keyName">键名称</param>
        /// <param name="KeyValues">键值集合</param>
        /// <param name="grid">需要设置的列表</param>
        /// <param name="checkedStatus">选择状态</param>
        public static void SetSelectedSatusByValues(string selColName, string keyName, List<string> KeyValues, C1FlexGrid grid, GridCheckedStatus checkedStatus)
        {
            // Only rows whose key text is in KeyValues are changed. Convert.ToString turns a null
            // key into an empty string, which then matches an empty entry in the list.
            string tmpKeyStr = "";
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                tmpKeyStr = Convert.ToString(grid[i, keyName]);
                if (KeyValues.Contains(tmpKeyStr))
                {
                    switch (checkedStatus)
                    {
                        case GridCheckedStatus.SelectedAll:
                            grid[i, selColName] = true;
                            break;
                        case GridCheckedStatus.SelectedNone:
                            grid[i, selColName] = false;
                            break;
                        // Reverse flips only cells whose text parses as a bool; a null or
                        // unparsable cell keeps its value.
                        case GridCheckedStatus.SelectedReverse:
                            bool tmpBool = false;
                            if (grid[i, selColName] != null && bool.TryParse(grid[i, selColName].ToString(), out tmpBool))
                            {
                                grid[i, selColName] = !tmpBool;
                            }
                            break;
                        default:
                            break;
                    }

                }
            }
        }
        /// <summary>
        /// 设置另一个列表与当前双击行有关的选中状态
        /// </summary>
        /// <param name="selColName">选择列的名称</param>
        /// <param name="keyName">列表中的列值与源列表中列值相同的列名称</param>
        /// <param name="KeyValues">源列表中与双击行相关联的记录集中对应的列的数据集</param>
        /// <param name="sourceGrid">源列表</param>
        /// <param name="destGrid">目标列表</param>
        public static void SetAnotherRecordStatus(string selColName, string keyName, List<string> KeyValues, C1FlexGrid sourceGrid, C1FlexGrid destGrid)
        {
            // Reads the selection cell of the source grid's current row (sourceGrid.Row). A
            // checked cell sets the matching destination rows to true; an unchecked or null cell
            // sets them to false.
            if (Convert.ToBoolean(sourceGrid[sourceGrid.Row, selColName]))
            {
                SetSelectedSatusByValues(selColName, keyName, KeyValues, destGrid, GridCheckedStatus.SelectedAll);
            }
            else
            {
                SetSelectedSatusByValues(selColName, keyName, KeyValues, destGrid, GridCheckedStatus.SelectedNone);
            }
        }
        /// <summary>
        /// 用DataTable中的数据填充C1FlexGrid
        /// </summary>
        /// <param name="grid">C1FlexGrid</param>
        /// <param name="dt">DataTable</param>
        public static void FillGrid(C1FlexGrid grid, DataTable dt)
        {
            // Redraw is turned off and layout suspended while cells are written, then both are
            // restored at the end, so the grid does not repaint for every cell.
            grid.Redraw = false;
            grid.SuspendLayout();
            grid.DoubleBuffer = true;
            // Truncating to the fixed rows first discards all old data rows; the count is then set
            // to exactly one grid row per table row.
            grid.Rows.Count = grid.Rows.Fixed;
            grid.Rows.Count = dt.Rows.Count + grid.Rows.Fixed;
            // Grid row i reads table row i - Fixed. For example, with 1 fixed row and 3 table
            // rows, Rows.Count becomes 4 and grid rows 1 to 3 take table rows 0 to 2.
            for (int i = grid.Rows.Fixed; i < dt.Rows.Count + grid.Rows.Fixed; i++)
            {
                // Columns are matched by grid column Name, starting at column 0. Grid columns with
                // no table column of that name stay empty, and table columns the grid lacks are
                // ignored.
                for (int j = 0; j < grid.Cols.Count; j++)
                {
                    string colName = grid.Cols[j].Name;
                    if (dt.Columns.Contains(colName))
                    {
                        grid[i, colName] = dt.Rows[i - grid.Rows.Fixed][colName];
                    }
                }
            }

            // Column widths are fitted to the new content before the grid is drawn again.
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
            // An unbound grid is emptied by cutting it back to its fixed rows. A bound DataTable
            // has its rows cleared, which also empties the table for anything else that uses it.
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
        public static void ClearCombo(C1Combo cboControl)
        {
            cboControl.SelectedIndex = -1;//一定要放在前面
            cboControl.Text = string.Empty;
        }

        /// <summary>
        /// 控件的值转化成XML的String
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string GetControlValueToXMLString(Control c)
        {
            // Writes one element per control, named after the control's Name, with the control's
            // Text escaped as XML content. It then recurses into the children and adds their
            // elements as siblings, not nested, with no root element. For example, panel p1 with
            // empty text holding textbox t1 with text a<b gives <p1></p1><t1>a&lt;b</t1>.
            string para = string.Empty;
            para += string.Format("<{0}>{1}</{0}>", c.Name, System.Security.SecurityElement.Escape(c.Text));
            foreach (Control cs in c.Controls)
            {
                para += ControlCommon.GetControlValueToXMLString(cs);
            }

            return para;
        }

        #endregion

        #region 公用绑定方法
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, C1.Win.C1List.C1Combo p_cboTarget)
        {
            // The default filter is empty, so all rows are shown.
            BindingDataTableToComboBox(p_table, p_cboTarget, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="dataViewRowFilter"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, C1.Win.C1List.C1Combo p_cboTarget, string dataViewRowFilter)
        {
            // Defaults: display the NAME column and return the CODE column as the value.
            BindingDataTableToComboBox(p_table, p_cboTarget, "NAME", "CODE", dataViewRowFilter);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, C1.Win.C1List.C1Combo p_cboTarget, string displayColumnName, string valueColumnName)
        {
            BindingDataTableToComboBox(p_table, p_cboTarget, displayColumnName, valueColumnName, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到C1Combo
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="dataViewRowFilter"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, C1.Win.C1List.C1Combo p_cboTarget, string displayColumnName, string valueColumnName, string dataViewRowFilter)
        {
            // Each call builds a new DataView over the table. Its filter therefore does not change
            // the table's DefaultView or other views, and an empty filter shows all rows.
            System.Data.DataView p_dv = new System.Data.DataView(p_table);
            p_dv.RowFilter = dataViewRowFilter;
            BindingDataViewToComboBox(p_dv, p_cboTarget, displayColumnName, valueColumnName);
        }

        /// <summary>
        /// 绑定DataView到C1Combo
        /// </summary>
        /// <param name="p_dv"></param>
        /// <param name="p_cboTarget"></param>
        public static void BindingDataViewToComboBox(System.Data.DataView p_dv, C1.Win.C1List.C1Combo p_cboTarget)
        {
            BindingDataViewToComboBox(p_dv, p_cboTarget, "NAME", "CODE");
        }
        /// <summary>
        /// 绑定DataView到C1Combo
        /// </summary>
        /// <param name="p_dv"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        public static void BindingDataViewToComboBox(System.Data.DataView p_dv, C1.Win.C1List.C1Combo p_cboTarget, string displayColumnName, string valueColumnName)
        {
            // The value column is hidden in the first split and every display column is
            // auto-sized. valueColumnName must exist among the split's display columns, because
            // the indexer looks it up by name.
            p_cboTarget.DataSource = p_dv;
            p_cboTarget.DisplayMember = displayColumnName;
            p_cboTarget.ValueMember = valueColumnName;

            p_cboTarget.Splits[0].DisplayColumns[valueColumnName].Visible = false;
            for (int i = 0; i < p_cboTarget.Splits[0].DisplayColumns.Count; i++)
            {
                p_cboTarget.Splits[0].DisplayColumns[i].AutoSize();
            }
        }


        /// <summary>
        /// 绑定DataTable到ComboBox
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, ComboBox p_cboTarget)
        {
            // Same overload chain as for C1Combo, for a standard WinForms ComboBox.
            BindingDataTableToComboBox(p_table, p_cboTarget, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到ComboBox
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="dataViewRowFilter"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, ComboBox p_cboTarget, string dataViewRowFilter)
        {
            BindingDataTableToComboBox(p_table, p_cboTarget, "NAME", "CODE", dataViewRowFilter);
        }
        /// <summary>
        /// 绑定DataTable到ComboBox
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, ComboBox p_cboTarget, string displayColumnName, string valueColumnName)
        {
            BindingDataTableToComboBox(p_table, p_cboTarget, displayColumnName, valueColumnName, string.Empty);
        }
        /// <summary>
        /// 绑定DataTable到ComboBox
        /// </summary>
        /// <param name="p_table"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="dataViewRowFilter"></param>
        public static void BindingDataTableToComboBox(System.Data.DataTable p_table, ComboBox p_cboTarget, string displayColumnName, string valueColumnName, string dataViewRowFilter)
        {
            System.Data.DataView p_dv = new System.Data.DataView(p_table);
            p_dv.RowFilter = dataViewRowFilter;
            BindingDataViewToComboBox(p_dv, p_cboTarget, displayColumnName, valueColumnName);
        }

        /// <summary>
        /// 绑定DataView到ComboBox
        /// </summary>
        /// <param name="p_dv"></param>
        /// <param name="p_cboTarget"></param>
        public static void BindingDataViewToComboBox(System.Data.DataView p_dv, ComboBox p_cboTarget)
        {
            BindingDataViewToComboBox(p_dv, p_cboTarget, "NAME", "CODE");
        }
        /// <summary>
        /// 绑定DataView到ComboBox
        /// </summary>
        /// <param name="p_dv"></param>
        /// <param name="p_cboTarget"></param>
        /// <param name="displayColumnName"></param>
        /// <param name="valueColumnName"></param>
        public static void BindingDataViewToComboBox(System.Data.DataView p_dv, ComboBox p_cboTarget, string displayColumnName, string valueColumnName)
        {
            // The standard ComboBox only gets DataSource, DisplayMember and ValueMember; no
            // columns are hidden or sized.
            p_cboTarget.DataSource = p_dv;
            p_cboTarget.DisplayMember = displayColumnName;
            p_cboTarget.ValueMember = valueColumnName;
        }

        /// <summary>
        /// 下拉框中的值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="sFilterFields">过滤的字段名以","分割</param>
        /// <returns></returns>
        static string ConstructComboChangeFilterString(string text, string sFilterFields)
        {
            // Builds the same LIKE-OR expression as DealWhenC1ComboChangeEx, wrapped in
            // parentheses. MatchCboByTextOnKeyUp rebuilds this exact string to find and remove the
            // fragment it added earlier, so the two uses must produce identical text. text must
            // not be null, because Replace is called on it.
            string[] sFilterFieldsAndTmps = sFilterFields.Split(',');

            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < sFilterFieldsAndTmps.Length; i++)
            {
                sb.Append(sFilterFieldsAndTmps[i]).Append(" like '%").Append(text.Replace("'","''")).Append("%' or ");
            }
            sb.Remove(sb.Length - 4, 4);

            return string.Format("({0})", sb.ToString());//过滤字符串 Gender like '%男%' or GCode like '%男%'
        }

        /// <summary>
        /// 下拉列表的模糊查询
        /// </summary>
        /// <param name="cboList"></param>
        /// <param name="e"></param>
        /// <param name="sFilterFields"></param>
        public static void MatchCboByTextOnKeyUp(C1Combo cboList, System.Windows.Forms.KeyEventArgs e, string sFilterFields = "CODE,NAME")
        {
            string rowFilter = string.Empty;
            string newRowFilter = string.Empty;
            if (cboList != null)
            {
                // Escape only closes the drop-down and leaves the filter and Tag unchanged.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    cboList.CloseCombo();
                    return;
                }

                System.Data.DataView dv = new System.Data.DataView();
                // A DataTable source is filtered through its DefaultView, which is shared with
                // anything else bound to that view.
                if (cboList.DataSource is System.Data.DataTable)
                {
                    dv = (cboList.DataSource as System.Data.DataTable).DefaultView;
                }
                else if (cboList.DataSource is System.Data.DataView)
                    dv = (cboList.DataSource as System.Data.DataView);
                //过滤字段 Filter=( Gender like '%男%' or GCode like '%男%')
                rowFilter = dv.RowFilter;
                // Tag holds the text filtered on the previous key-up. Its fragment is rebuilt here
                // and removed, so that only the base filter remains before the new text is
                // applied.
                if (!string.IsNullOrEmpty(rowFilter))
                {
                    string filterString = cboList.Tag == null ? string.Empty : ControlCommon.ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields);

                    if (!string.IsNullOrEmpty(filterString))
                    {
                        // Worked case with base DEPT='01' and previous text ab: the filter "
                        // (DEPT='01') AND (CODE like '%ab%' or NAME like '%ab%') " becomes "
                        // (DEPT='01') AND" after Replace and TrimEnd. When there is no base, the
                        // filter was only the fragment and becomes empty.
                        rowFilter = dv.RowFilter.Replace(filterString, "").TrimEnd();

                        if (rowFilter.EndsWith("AND", StringComparison.CurrentCultureIgnoreCase))
                        {
                            rowFilter = rowFilter.Remove(rowFilter.Length - 3);
                          
                            rowFilter = rowFilter.Substring(rowFilter.IndexOf("(")+1);
                            rowFilter = rowFilter.Substring(0, rowFilter.LastIndexOf(")"));
                        }
                    }
                }

                // Up and Down skip refiltering, so arrow keys move through the already filtered
                // list without rebuilding it.
                if (dv != null && e.KeyCode != System.Windows.Forms.Keys.Down && e.KeyCode != System.Windows.Forms.Keys.Up)
                {
                    string innerText = cboList.Text.Trim();
                    // The trimmed text is stored in Tag so that the next key-up can strip this
                    // fragment again.
                    cboList.Tag = innerText;
                    if (cboList.Tag != null && !string.IsNullOrEmpty(cboList.Tag.ToString()))
                    {
                        if (!string.IsNullOrEmpty(rowFilter))
                        {
                           newRowFilter = string.Format(" ({0}) AND {1} ", rowFilter, ControlCommon.ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields));
                        }
                        else
                        {
                            newRowFilter = ControlCommon.ConstructComboChangeFilterString(cboList.Tag.ToString(), sFilterFields);
                        }
                        dv.RowFilter = newRowFilter;
                    }
                    else
                        dv.RowFilter = rowFilter;

                    // The trimmed text is written back and the caret is moved to its end, so that
                    // typing continues after the last character.
                    cboList.Text = cboList.Tag.ToString();
                    cboList.Select(cboList.Text.Length, 0);   
                }
                if (dv != null)
                {
                    // With exactly one matching row, the value-member column's Text is written to
                    // SelectedValue. With several rows the drop-down opens, and with none nothing
                    // is selected.
                    if (dv.Count == 1)
                    {
                        cboList.SelectedValue = cboList.Columns[cboList.ValueMember].Text;
                    }
                    else if (dv.Count > 1)
                    {
                        cboList.OpenCombo();
                    }
                }
            }

        }

        /// <summary>
        /// 下拉列表的模糊查询
        /// </summary>
        /// <param name="cboList"></param>
        /// <param name="e"></param>
        /// <param name="sFilterFields"></param>
        public static void MatchCboByTextOnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e, string sFilterFields = "CODE,NAME")
        {
            // A sender that is not a C1Combo becomes null, and the other overload then does
            // nothing.
            MatchCboByTextOnKeyUp(sender as C1Combo, e, sFilterFields);
        }

        /// <summary>
        /// 改变绑定到ComboBox的控件的过滤条件
        /// </summary>
        /// <param name="p_cboTarget">绑定到ComboBox的控件</param>
        /// <param name="condition">过滤条件</param>
        /// <param name="append"></param>
        public static void ChangeComboBoxRowFilter(C1Combo p_cboTarget, string dataViewRowFilter, bool append = false)
        {
            // A missing combo or data source raises ArgumentOutOfRangeException, as does a source
            // that is neither a DataTable nor a DataView.
            if (p_cboTarget == null || p_cboTarget.DataSource == null)
            {
                throw new ArgumentOutOfRangeException("下拉列表的数据源为空！");
            }

            System.Data.DataView dv = null;

            if (p_cboTarget.DataSource is System.Data.DataTable)
            {
                dv = (p_cboTarget.DataSource as System.Data.DataTable).DefaultView;
            }
            else if (p_cboTarget.DataSource is System.Data.DataView)
                dv = (p_cboTarget.DataSource as System.Data.DataView);
            else
            {
                throw new ArgumentOutOfRangeException("下拉列表的数据源不是数据表或视图！");
            }
            if (dv != null)
            {
                // Append wraps the new condition in parentheses and ANDs it after the current
                // filter. Without append, the current filter is replaced, including any type-ahead
                // fragment added by MatchCboByTextOnKeyUp.
                if (append)
                {
                    dv.RowFilter = dv.RowFilter + " AND (" + dataViewRowFilter + ") ";
                }
                else
                {
                    dv.RowFilter = dataViewRowFilter;
                }
            }
        }
        #endregion

        #region 公用列表处理方法

        /// <summary>
        /// 全选或反选某列中的所有CheckBox
        /// </summary>
        /// <param name="grid">数据表格</param>
        /// <param name="columnName">列名</param>
        /// <param name="checkedStatus">全选或全不选</param>
        public static void CheckedAllCheckBoxInGrid(C1FlexGrid grid, string columnName, GridCheckedStatus checkedStatus)
        {
            // Applies the same three states as SetSelectedSatusByValues to every data row of the
            // column. Reverse again leaves null or non-bool cells unchanged.
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                switch (checkedStatus)
                {
                    case GridCheckedStatus.SelectedAll:
                        grid[i, columnName] = true;
                        break;

                    case GridCheckedStatus.SelectedNone:
                        grid[i, columnName] = false;
                        break;

                    case GridCheckedStatus.SelectedReverse:
                        bool tmpBool = false;
                        if (grid[i, columnName] != null && bool.TryParse(grid[i, columnName].ToString(), out tmpBool))
                        {
                            grid[i, columnName] = !tmpBool;
                        } 
                        break;

                    default:
                        break;
                }
            }
        }

        #endregion


        /// <summary>
        /// 窗口上控件名为Reutrn的控件焦点跳转控制
        /// </summary>
        /// <param name="form"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void FormKeyDown(Form form, object sender, KeyEventArgs e)
        {
            // Only the Enter key is handled; other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
                // A C1DateEdit that has focus and empty text is sent Escape. Otherwise the form's
                // controls are searched recursively for a focused C1DateEdit, which gets the same
                // treatment.
                if (form.ActiveControl is C1.Win.C1Input.C1DateEdit)
                {
                    Form_KeyDown_c1DateEdit(form.ActiveControl as C1.Win.C1Input.C1DateEdit);
                }
                else
                {
                    Form_KeyDown_c1DateEdit_ChildControl(form);
                }
                // Walks up from the active control's parent to the nearest TabControl ancestor, if
                // there is one.
                Control cp = form.ActiveControl.Parent;
                while (cp != null && !(cp is TabControl))
                {
                    cp = cp.Parent;
                }

                if (cp != null && cp is TabControl)
                {
                    TabControl tc = (TabControl)cp;

                    // Moves to the next tab stop inside the tab control without wrapping around.
                    // When there is none, it moves to the next tab page, and on the last page it
                    // sends Tab so that focus leaves the tab control.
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
                    // Outside any TabControl, Enter is turned into a Tab keystroke sent with
                    // SendKeys.
                    SendKeys.Send("{TAB}");
                }
            }  
        }

        static void Form_KeyDown_c1DateEdit_ChildControl(Control control)
        {
            // The search stops at the first focused C1DateEdit on a branch and does not descend
            // into that control's children.
            if (control.Focused && control is C1.Win.C1Input.C1DateEdit)
            {
                Form_KeyDown_c1DateEdit(control as C1.Win.C1Input.C1DateEdit);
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
        public static void Form_KeyDown_c1DateEdit(C1.Win.C1Input.C1DateEdit c1DataEdit)
        {
            if (c1DataEdit.Text == string.Empty)
            {
                // Escape is sent only when the date edit's text is exactly empty.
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
            if (c != null)
            {
                // With a control, the message box is owned by the control's form. After it is
                // closed, focus moves to the control, and its tab page is shown first.
                System.Windows.Forms.MessageBox.Show(c.FindForm(), message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SelectAllText(c);
                SetControlFocus(c);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Selects the tab page that contains the control before focusing it, because a control on
        /// a hidden page cannot be focused.
        /// </summary>
        static void SetControlFocus(Control c)
        {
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
                    // Pages are matched by searching each page's descendants for a control with
                    // the same Name, and the first page that matches is selected.
                    if (tp.Controls.Find(c.Name, true).Length > 0)
                    {
                        tc.SelectedTab = tp;
                        break;
                    }
                }
            }

            // Focus is requested only when CanFocus is true.
            if (c.CanFocus)
            c.Focus();
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static bool CheckControlValueNotNull(Control c, string Name, string discription = "不能为空！")
        {
            // Fails when the control value is null or its text is empty; text made only of
            // whitespace passes this check. The message is the quoted Name followed by the
            // description.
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
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static bool CheckControlValueNotNull(ControlAndDiscription cd)
        {
            return CheckControlValueNotNull(cd.Control, cd.ControlCaption, cd.Discription_NotNull);
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static bool CheckControlValueNotNull(IList<ControlAndDiscription> cdList)
        {
            // Stops at the first failing entry, so at most one alert is shown; an empty list
            // returns true.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValueNotNull(cd) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 非空校验（内容不能为空）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static bool CheckControlValueNotNull(params ControlAndDiscription[] cdList)
        {
            // Same first-failure rule as the list overload.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValueNotNull(cd) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 最大长度校验（内容最大长度不能超过Maxlength）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueLength(Control c, string Name, int maxLength, int minlength = 0, string discription = "长度超出有效范围！")
        {
            // A null value passes. Length is measured by DataVerify.GetStringLength.
            object value = GetControlValue(c);
            string msg = string.Empty;
            if (value != null)
            {
                // When the bounds differ, the length must lie between minlength and maxLength
                // inclusive. For example, with min 0, max 10 and length 12, the value fails with
                // the too-long message.
                if (minlength != maxLength)
                {
                    if (DataVerify.GetStringLength(value.ToString()) < minlength)
                    {
                        msg = string.Format("“{0}”{1}不能少于{2}位!", Name, discription, minlength);
                        Alert(string.Format(msg, Name, discription, minlength), c);
                        return false;
                    }
                    else if (DataVerify.GetStringLength(value.ToString()) > maxLength)
                    {
                        msg = string.Format("“{0}”{1}不能多于{2}位!", Name, discription, maxLength);
                        Alert(string.Format(msg, Name, discription, minlength), c);
                        return false;
                    }
                }
                else
                {
                    // Equal bounds demand an exact length. For example, with min and max both 6, a
                    // length of 5 fails with the must-be message.
                    if (DataVerify.GetStringLength(value.ToString()) != minlength)
                    {
                        msg = string.Format("“{0}”{1}必须为{2}位!", Name, discription, minlength);
                        Alert(string.Format(msg, Name, discription, minlength), c);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 最大长度校验（内容最大长度不能超过Maxlength）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueLength(ControlAndDiscription cd)
        {
            return CheckControlValueLength(cd.Control, cd.ControlCaption, cd.MaxLength, cd.MinLength, cd.Discription_NotNull);
        }


        /// <summary>
        /// 最大长度校验（内容最大长度不能超过Maxlength）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueLength(IList<ControlAndDiscription> cdList)
        {
            // Stops at the first control that fails its length check.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValueLength(cd) == false)
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 最大长度校验（内容最大长度不能超过Maxlength）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueLength(params ControlAndDiscription[] cdList)
        {
            // Same first-failure rule as the list overload.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValueLength(cd) == false)
                    return false;
            }

            return true;
        }


        /// <summary>
        /// 数字校验（必须为数字）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueIsNumber(Control c, string Name, string discription = "必须全部为数字！")
        {
            object value = GetControlValue(c);
            // Any DataVerify.CheckNumbers result other than 0 counts as a failure; a null value
            // passes.
            if (value != null && DataVerify.CheckNumbers(value.ToString()) != 0)
            {
                Alert(string.Format("“{0}”{1}", Name, discription), c);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 数字校验（必须为数字）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueIsNumber(ControlAndDiscription cd)
        {
            // Always uses the default message and ignores any description carried by cd.
            return CheckControlValueIsNumber(cd.Control, cd.ControlCaption, "必须全部为数字！");
        }

        /// <summary>
        /// 进行各项校验
        /// </summary>
        /// <param name="cdList"></param>
        /// <returns></returns>
        public static bool CheckControlValue(ControlAndDiscription cd)
        {
            // Runs the checks in a fixed order (not empty, length, digits, no Chinese) and returns
            // at the first failure, so one call shows at most one alert.
            if (cd.NotNull)
            {
                bool flag = CheckControlValueNotNull(cd);
                if (!flag)
                    return flag;
            }

            // A MaxLength of 0 means no length rule. Without this guard, the equal-bounds branch
            // would require a length of exactly 0 whenever MinLength is also 0.
            if (cd.MaxLength != 0)
            {
                bool flag = CheckControlValueLength(cd);
                if (!flag)
                    return flag;
            }

            if (cd.AllNumber)
            {
                bool flag = CheckControlValueIsNumber(cd);
                if (!flag)
                    return flag;
            }

            if (cd.NotContainsChinese)
            {
                bool flag = CheckControlValueIsNotContainsChinese(cd);
                if (!flag)
                    return flag;
            }

            return true;
        }


        /// <summary>
        /// 全部为常规字符校验（不包含汉字）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueIsNotContainsChinese(Control c, string Name, string discription = "必须全部为英文及数字组成！")
        {
            object value = GetControlValue(c);
            // Fails when DataVerify.IsAllNormalLetter rejects the value; a null value passes.
            if (value != null && !DataVerify.IsAllNormalLetter(value.ToString()))
            {
                Alert(string.Format("“{0}”{1}", Name, discription), c);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 全部为常规字符校验（不包含汉字）
        /// </summary>
        /// <param name="c"></param>
        /// <param name="Name"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static bool CheckControlValueIsNotContainsChinese(ControlAndDiscription cd)
        {
            return CheckControlValueIsNotContainsChinese(cd.Control, cd.ControlCaption, "必须全部为英文及数字组成！");
        }

        /// <summary>
        /// 进行各项校验
        /// </summary>
        /// <param name="cdList"></param>
        /// <returns></returns>
        public static bool CheckControlValue(IList<ControlAndDiscription> cdList)
        {
            // Validates controls in list order and stops at the first one that fails.
            foreach (var cd in cdList)
            {
                if (ControlCommon.CheckControlValue(cd) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 进行各项校验
        /// </summary>
        /// <param name="cdList"></param>
        /// <returns></returns>
        public static bool CheckControlValue(params ControlAndDiscription[] cdList)
        {
            // Same first-failure rule as the list overload.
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
        /// <param name="c"></param>
        /// <param name="state"></param>
        /// <param name="hasChildren"></param>
        public static void SetReadOnly(Control container, bool state = true, bool hasChildren = true)
        {
            // Children are handled before the container. They are called with the default
            // hasChildren, so the whole subtree below is visited even though only the top call can
            // turn recursion off.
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
            if (c is C1.Win.C1Input.C1TextBox || c is C1.Win.C1Input.C1DateEdit || c is C1.Win.C1Input.C1NumericEdit)
            {
                (c as C1.Win.C1Input.C1TextBox).ReadOnly = state;
            }
            else if (c is C1.Win.C1List.C1Combo)
            {
                (c as C1.Win.C1List.C1Combo).ReadOnly = state;
            }
            else if (c is TextBox)
            {
                // A plain TextBox is disabled rather than made read-only, so while state is true
                // it is greyed out and cannot take focus.
                c.Enabled = !state;
            }
        }

        /// <summary>
        /// 设置指定名称控件的可编辑状态
        /// </summary>
        /// <param name="container"></param>
        /// <param name="enabled"></param>
        /// <param name="searchAllChildren"></param>
        /// <param name="keys">名称为key的控件must存在，否则抛出异常</param>
        public static void SetControlEnabled(Control container, bool enabled, bool searchAllChildren = true, params string[] keys)
        {
            // At least one name is required; otherwise ArgumentNullException is raised.
            if (keys == null || keys.Length == 0)
            {
                throw new System.ArgumentNullException("参数控件名称不能为空！");
            }

            bool findFlag = false;

            foreach (var key in keys)
            {
                findFlag = false;
                // Every control found with the name is updated, searching nested containers when
                // searchAllChildren is true.
                foreach (Control c in container.Controls.Find(key, searchAllChildren))
                {
                    findFlag = true;
                    SetControlReadOnly(c, !enabled);
                }
                if (!findFlag)
                {
                    // A missing name throws after the earlier names have already been applied, so
                    // changes made for those names stay in place.
                    throw new NullReferenceException(string.Format("不存在名称为{0}指定控件！", key));
                }
            }
        }

        /// <summary>
        /// 设置控件焦点
        /// </summary>
        /// <param name="container"></param>
        /// <param name="key">名称为key的控件must存在，否则抛出异常</param>
        public static void SetControlFocus(Control container, string key)
        {
            bool findFlag = false;
            // Searches all descendants and focuses only the first control found with the name; a
            // missing name raises NullReferenceException.
            foreach (var c in container.Controls.Find(key, true))
            {
                findFlag = true;
                c.Focus();

                break;
            }
            if (!findFlag)
            {   
                throw new NullReferenceException(string.Format("不存在名称为{0}指定控件！", key));
            }
        }

        /// <summary>
        /// 通用Text最大长度
        /// 如果需要自定义长度，请修改相应控件的MaxLength
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CheckControlTextMaxLength(object sender, KeyPressEventArgs e)
        { 
            // During KeyPress the pressed character is not yet in Text, so this check sees the
            // text as it was before the key.
            if (sender is TextBox)
            {
                TextBox t = sender as TextBox;
                if (DataVerify.GetStringLength(t.Text.ToString()) > t.MaxLength)
                {
                    StringBuilder sb = new StringBuilder(t.Text);
                    // Characters are removed from the end one at a time until the measured length
                    // is at most MaxLength. For example, with MaxLength 5 and a measured length of
                    // 7, trailing characters are removed until the measure is 5 or less.
                    while (DataVerify.GetStringLength(sb.ToString()) > t.MaxLength)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    t.Text = sb.ToString();
                    // Puts the caret at the end of the shortened text.
                    t.Select(t.Text.Length, 1);
                }
            }
            else
            {
                // Any sender other than a TextBox raises an exception.
                throw new Exception("校验控件文本长度不支持此类控件！");
            }
        }
        #endregion
    }
}
