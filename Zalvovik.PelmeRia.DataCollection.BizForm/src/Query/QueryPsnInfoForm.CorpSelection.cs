/*
 * Links the unit combo to the department drop-down tree, filters the unit list as text is typed,
 * routes form hot keys, and shows selected change records in the detail grid. Choosing a unit
 * creates one shared tree form on first use, clears any earlier department choice, and then either
 * loads that unit's departments or empties the tree. Because of this, GetDeptId only yields an id
 * after a unit and then a department have been picked. DataTableToGrid pivots the records so that
 * each record becomes a column and the field names run down the first column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Query
{
    public partial class QueryPsnInfoForm
    {
        /// <summary>
        /// 部门下拉树
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        /// <summary>
        /// 选择单位后载入该单位的部门；选“全部”时清空部门
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // The tree form is built once, on the first selection, and reused. Later selections
            // only reload its nodes.
            if (treeViewForm == null)
            {
                treeViewForm = new DropDownTreeViewForm();
                cboDept.DropDownForm = treeViewForm;
            }
            // Any department picked earlier belongs to the previous unit, so the value and the
            // text are reset before the tree changes.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            // Index 0 is the "all" entry and -1 means nothing is selected. Both leave the tree
            // empty, so no department can be chosen.
            if (cboCorp.SelectedIndex <= 0)
            {
                treeViewForm.DropDownTreeView.Nodes.Clear();
            }
            else
            {
                treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// 单位文字改变时不做处理，选择由 SelectedValueChanged 处理
        /// </summary>
        private void cboCorp_Change(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 通过在输入框输入的内容自动匹配下拉框的内容
        /// </summary>
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns. When exactly one
            // unit matches, it is selected and the list closes.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode", true);
        }

        /// <summary>
        /// 快捷键设置
        /// </summary>
        private void QueryPsnInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            ControlCommon.FormKeyDown(this, sender, e);
        }

        /// <summary>
        /// 部门编号：部门文字为空时不按部门查询
        /// </summary>
        private string GetDeptId(string deptName)
        {
            // Both the text and the value must be present. If the user erases the text while an
            // old value remains, the result is an empty id.
            return (deptName.Length == 0 || cboDept.Value == null) ? string.Empty : cboDept.Value.ToString();
        }

        /// <summary>
        /// 变更明细显示到明细表格：首列为项目名，第1行起每行一项，各列为所选变更记录
        /// </summary>
        private void DataTableToGrid(DataRow[] drs)
        {
            gridPsnChgDetail.DataSource = null;
            // An empty array shrinks the grid to its header rows only and leaves the column count
            // as it was.
            if (drs.Length == 0)
            {
                gridPsnChgDetail.Rows.Count = gridPsnChgDetail.Rows.Fixed;
                return;
            }
            // The field layout is taken from the first record's table, so every record is read by
            // the same column positions.
            DataTable dt = drs[0].Table;
            // For example, 3 records from a 5-column table give 4 grid columns and 6 grid rows.
            // Cell [2,3] holds field 1 of record 2, and a DBNull field shows as an empty string.
            gridPsnChgDetail.Cols.Count = drs.Length + 1;
            gridPsnChgDetail.Rows.Count = dt.Columns.Count + 1;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                gridPsnChgDetail[i + 1, 0] = dt.Columns[i].ColumnName;
                for (int j = 0; j < drs.Length; j++)
                {
                    gridPsnChgDetail[i + 1, j + 1] = Convert.ToString(drs[j][i]);
                }
            }
        }
    }
}
