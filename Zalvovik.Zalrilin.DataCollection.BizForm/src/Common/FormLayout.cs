/*
 * Places captioned input controls on a container in a grid of columns and rows. Columns are 265
 * pixels apart and rows 30 apart. Buttons take absolute coordinates instead.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Common
{
    /// <summary>
    /// 窗体设计部分的布局：在容器中按列、行放置带标题的录入控件（每列宽265，每行高30）
    /// </summary>
    internal static class FormLayout
    {
        /// <summary>
        /// Column 1, row 2 puts the label at (270, 80) and the input at (387, 80). The 115-wide
        /// label ends at x 120 in each column, two pixels before its input. The input keeps the
        /// size its caller gave it.
        /// </summary>
        public static void AddField(Control container, out Label label, string caption, Control input, int col, int row)
        {
            label = new Label();
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(5 + col * 265, 20 + row * 30);
            label.Size = new Size(115, 21);
            input.Location = new Point(122 + col * 265, 20 + row * 30);
            container.Controls.Add(label);
            container.Controls.Add(input);
        }

        public static TextBox AddTextBox(Control container, out Label label, string caption, int col, int row)
        {
            TextBox textBox = new TextBox();
            textBox.Size = new Size(140, 21);
            AddField(container, out label, caption, textBox, col, row);
            return textBox;
        }

        /// <summary>
        /// The width defaults to 140, the same as AddTextBox; column headers are hidden and the
        /// last column is stretched to fill the dropdown.
        /// </summary>
        public static C1Combo AddCombo(Control container, out Label label, string caption, int col, int row, int width = 140)
        {
            C1Combo combo = new C1Combo();
            combo.Size = new Size(width, 21);
            combo.ColumnHeaders = false;
            combo.ExtendRightColumn = true;
            AddField(container, out label, caption, combo, col, row);
            return combo;
        }

        /// <summary>
        /// Unlike AddField, x and y are pixel positions within the container, not a column and row.
        /// </summary>
        public static Button AddButton(Control container, string text, int x, int y)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = new Point(x, y);
            button.Size = new Size(90, 25);
            container.Controls.Add(button);
            return button;
        }
    }
}
