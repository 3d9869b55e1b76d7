/*
 * Walks a control tree recursively and turns the input method on for every text box and C1Combo,
 * so typing in those fields starts with the IME open.
 */
using System.Windows.Forms;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 输入法设置：窗口中的文本输入控件打开中文输入法
    /// </summary>
    public static class ImeConverter
    {
        /// <summary>
        /// 设置容器中全部文本输入控件的输入法状态为打开
        /// </summary>
        /// <param name="container"></param>
        public static void SetIme(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // Matched controls are not searched further; only other controls are recursed
                // into, as possible containers.
                if (c is TextBoxBase || c is C1Combo)
                {
                    c.ImeMode = ImeMode.On;
                }
                else
                {
                    SetIme(c);
                }
            }
        }
    }
}
