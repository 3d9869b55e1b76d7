/*
 * Reads and resets input controls generically by testing each control's runtime type.
 * GetControlValue picks the property that holds the entered value, and ClearForm walks a container
 * tree and resets every recognized input control.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    public partial class ControlCommon
    {
        /// <summary>
        /// 取得控件的值（下拉框取选中值，C1输入框取Value，其他取Text）
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static object GetControlValue(Control c)
        {
            object value;
            if (c is C1Combo)
            {
                value = (c as C1Combo).SelectedValue;
            }
            else if (c is ComboBox)
            {
                // A ComboBox with no bound selected value, such as a typed-in entry, falls back to
                // its text.
                value = (c as ComboBox).SelectedValue ?? (c as ComboBox).Text;
            }
            else if (c is C1TextBox)
            {
                value = (c as C1TextBox).Value;
            }
            else
            {
                value = c.Text;
            }

            // DBNull from a data-bound control is turned into null, so callers only need to check
            // for one empty marker.
            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// 清空容器内全部输入控件的内容（金额等数字输入框置0）
        /// </summary>
        /// <param name="container"></param>
        public static void ClearForm(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // Tested ahead of C1TextBox so a numeric editor is set to 0 rather than null, even
                // if it would also match a later test.
                if (c is C1NumericEdit)
                {
                    (c as C1NumericEdit).Value = 0;
                }
                else if (c is C1TextBox)
                {
                    (c as C1TextBox).Value = null;
                }
                else if (c is C1Combo)
                {
                    (c as C1Combo).SelectedIndex = -1;
                }
                else if (c is TextBox)
                {
                    c.Text = string.Empty;
                }
                else if (c is CheckBox)
                {
                    (c as CheckBox).Checked = false;
                }
                else
                {
                    // Every unmatched control, such as a panel or group box, is searched
                    // recursively so nested inputs are cleared too; controls without children are
                    // left unchanged.
                    ClearForm(c);
                }
            }
        }
    }
}
