/*
 * Binds a C1Combo to a filtered DataView and sets which column is shown, which one supplies the
 * value, whether headers appear and whether the value column is visible.
 */
using System.Data;
using C1.Win.C1List;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 控件显示设置
    /// </summary>
    public static class ControlDisplay
    {
        /// <summary>
        /// 绑定DataView到C1Combo，并设置显示方式
        /// </summary>
        /// <param name="cbo">下拉框</param>
        /// <param name="dv">数据源</param>
        /// <param name="displayMember">显示字段</param>
        /// <param name="valueMember">值字段</param>
        /// <param name="rowFilter">过滤条件</param>
        /// <param name="columnHeaders">是否显示列标题</param>
        /// <param name="valueColumnVisible">是否显示值字段列</param>
        public static void BindingComboBoxDisplay(C1Combo cbo, DataView dv, string displayMember, string valueMember,
            string rowFilter, bool columnHeaders, bool valueColumnVisible)
        {
            // The filter is set on the caller's DataView itself, so it stays in force for any
            // other control bound to the same view.
            dv.RowFilter = rowFilter;
            cbo.DataSource = dv;
            cbo.DisplayMember = displayMember;
            cbo.ValueMember = valueMember;
            cbo.ColumnHeaders = columnHeaders;
            // valueMember must name a column of the view, since its display column is looked up by
            // that name after binding.
            cbo.Splits[0].DisplayColumns[valueMember].Visible = valueColumnVisible;
            cbo.ExtendRightColumn = true;
        }
    }
}
