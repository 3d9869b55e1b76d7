/*
 * Lays out part of the DiagExchangeInfoInputForm window and wires its handlers. It covers four
 * areas: a block of fee rows, each with a caption, a two-decimal amount box and a whole-number
 * quantity box; the personal-account payment tab, with its grid, detail fields, read-only totals
 * and four action buttons; a summary panel docked at the bottom; and the bill-information group.
 * The method only assigns properties, adds children to their containers and subscribes events. It
 * calculates nothing and reads no data except what comes from resources. Every editable fee box
 * sends key presses to the one textBox_KeyPress handler, and the grid reports selection and cell
 * edits through grdPerPay_SelChange and grdPerPay_CellChanged.
 */
using System;
using System.Text;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    partial class DiagExchangeInfoInputForm
    {
        /// <summary>
        /// Label, amount and quantity boxes on one fee row share a Tag.
        /// </summary>
        private void InitializePerPayAndBillLayout()
        {
            // The resource manager is created first because later steps read from it: the grid's
            // column and style definitions, the flag combo's image and the flag combo's property
            // bag. ResourceManager.GetString returns null for a key it cannot find, so renaming a
            // control without renaming its resource entries would silently pass null to those
            // properties.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagExchangeInfoInputForm));
            // Every quantity box is 82 by 21 pixels and every amount box is 107 by 21 pixels.
            // Keeping these sizes equal keeps the quantity and amount columns straight from row to
            // row.
            this.txtItemCount27.Size = new System.Drawing.Size(82, 21);
            // Each fee row takes four consecutive tab stops, in this order: caption label, amount
            // box, quantity caption, quantity box. A row's quantity box therefore gets 88 + 4 ×
            // (row − 22) + 3. For row 27 that is 88 + 20 + 3 = 111, which is the value here. Row
            // 28's quantity box follows the same rule and gets 115.
            this.txtItemCount27.TabIndex = 111;
            // Each fee row's Tag follows 9891 + row number: row 22 gets "9913", row 25 gets
            // "9916", and this row 27 box gets "9918". A new row must keep its caption, amount and
            // quantity controls on the same value, because the tag is what ties them together as
            // one row.
            this.txtItemCount27.Tag = "9918";
            this.txtItemCount27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // TrimStart drops leading blanks from the typed text. A value entered with spaces in
            // front is therefore read the same as one entered without them.
            this.txtItemCount27.TrimStart = true;
            this.txtItemCount27.UserCultureOverride = false;
            // The starting value here is the integer 0, not a decimal. Quantity boxes are typed as
            // int elsewhere in this method, and an int starting value keeps the box consistent
            // with that.
            this.txtItemCount27.Value = 0;
            // Every editable fee box shows the drop-down button. The totals and summary boxes
            // further down set it to None instead.
            this.txtItemCount27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // All fee amount and quantity boxes subscribe to this one KeyPress handler. A new row
            // box that is not subscribed would accept keys without whatever filtering or shortcuts
            // textBox_KeyPress applies to the others.
            this.txtItemCount27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount28
            // 
            this.txtItemCount28.CustomFormat = "######0";
            // DataType int stores the quantity as an Int32, so a count cannot hold a fraction.
            // Together with the "######0" pattern, a count of 3 is shown as "3", with no decimal
            // part.
            this.txtItemCount28.DataType = typeof(int);
            this.txtItemCount28.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            // The display and edit formats of every quantity box use the same inheritance mask,
            // cast from one number. If it is changed on only one box, that row will format
            // differently from its neighbours.
            this.txtItemCount28.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount28.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            // The FormatType must be CustomFormat for the CustomFormat pattern to be used at all.
            // Under a built-in format type, the pattern string would be ignored.
            this.txtItemCount28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.GapHeight = 0;
            // x = 455 is the left edge of the quantity column for every fee row. Row 28 sits at y
            // = 176, lower than the 24-pixel steps used by rows 22 to 25.
            this.txtItemCount28.Location = new System.Drawing.Point(455, 176);
            // Every numeric fee box accepts at most 12 typed characters. That limit bounds how
            // large an amount or count can be keyed in.
            this.txtItemCount28.MaxLength = 12;
            this.txtItemCount28.Name = "txtItemCount28";
            // When the box holds no value, NullText makes it show "0" rather than going blank. A
            // cleared row therefore still reads as zero on screen.
            this.txtItemCount28.NullText = "0";
            this.txtItemCount28.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount28.TabIndex = 115;
            // "9919" is 9891 + 28, the tag for fee row 28.
            this.txtItemCount28.Tag = "9919";
            this.txtItemCount28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount28.TrimStart = true;
            this.txtItemCount28.UserCultureOverride = false;
            this.txtItemCount28.Value = 0;
            this.txtItemCount28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemSum24
            // 
            this.txtItemSum24.CustomFormat = "#######0.00";
            // The "#######0.00" pattern always shows two decimal places: 30 is displayed as
            // "30.00" and 0.5 as "0.50". DataType is not set on the amount boxes, so they keep the
            // control's default value type rather than int.
            this.txtItemSum24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum24.GapHeight = 0;
            // The amount column starts at x = 284 in every fee row. Rows 22 to 25 step down 24
            // pixels each time: y = 3, 27, 51 and 75, so row 24 sits at y = 51.
            this.txtItemSum24.Location = new System.Drawing.Point(284, 51);
            this.txtItemSum24.MaxLength = 12;
            this.txtItemSum24.Name = "txtItemSum24";
            this.txtItemSum24.NullText = "0";
            this.txtItemSum24.Size = new System.Drawing.Size(107, 21);
            // Row 24's amount box has tab stop 97, which is 88 + 4 × 2 + 1. It comes right after
            // its caption label (96) and before the quantity caption (98).
            this.txtItemSum24.TabIndex = 97;
            this.txtItemSum24.Tag = "9915";
            this.txtItemSum24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum24.TrimStart = true;
            this.txtItemSum24.UserCultureOverride = false;
            // Decimal's int[] constructor takes four parts: the low, middle and high words and a
            // flags word. With all four at zero, the result is decimal 0 with no scale, so the box
            // starts at zero and is displayed as "0.00".
            this.txtItemSum24.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblItem25
            // 
            this.lblItem25.AutoSize = true;
            // Some captions, such as this one and lblItem23, are drawn in blue, while lblItem22
            // and lblItem24 keep the default colour. The blue marking repeats in the
            // bill-information group further down.
            this.lblItem25.ForeColor = System.Drawing.Color.Blue;
            // Each fee caption is auto-sized and placed so that its right edge lands at x = 282,
            // two pixels left of the amount column. Here 121 + 161 = 282. If the text changes, the
            // width changes too, and x has to be moved to keep the captions right-aligned.
            this.lblItem25.Location = new System.Drawing.Point(121, 79);
            this.lblItem25.Name = "lblItem25";
            this.lblItem25.Size = new System.Drawing.Size(161, 12);
            this.lblItem25.TabIndex = 100;
            // The caption shares "9916" with txtItemSum25 and txtItemCount25. That is the row tag,
            // 9891 + 25.
            this.lblItem25.Tag = "9916";
            this.lblItem25.Text = "二级医院急诊医事服务费(50)";
            this.lblItem25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem24
            // 
            this.lblItem24.AutoSize = true;
            // 145 + 137 = 282, the same right edge as the other fee captions.
            this.lblItem24.Location = new System.Drawing.Point(145, 55);
            this.lblItem24.Name = "lblItem24";
            this.lblItem24.Size = new System.Drawing.Size(137, 12);
            this.lblItem24.TabIndex = 96;
            // "9915" groups this caption with txtItemSum24 and txtItemCount24.
            this.lblItem24.Tag = "9915";
            this.lblItem24.Text = "二级医院医事服务费(30)";
            this.lblItem24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            // The 数量 (quantity) captions sit at x = 418 and are 29 pixels wide, so they end at
            // 447, eight pixels before the quantity column at 455. They carry no Tag, which leaves
            // them out of the per-row tag grouping.
            this.label52.Location = new System.Drawing.Point(418, 55);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(29, 12);
            this.label52.TabIndex = 98;
            this.label52.Text = "数量";
            this.label52.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum25
            // 
            this.txtItemSum25.CustomFormat = "#######0.00";
            this.txtItemSum25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum25.GapHeight = 0;
            // Row 25 is at y = 75, which is 3 + 24 × 3.
            this.txtItemSum25.Location = new System.Drawing.Point(284, 75);
            this.txtItemSum25.MaxLength = 12;
            this.txtItemSum25.Name = "txtItemSum25";
            this.txtItemSum25.NullText = "0";
            this.txtItemSum25.Size = new System.Drawing.Size(107, 21);
            // Row 25's amount box has tab stop 101, which is 88 + 4 × 3 + 1.
            this.txtItemSum25.TabIndex = 101;
            this.txtItemSum25.Tag = "9916";
            this.txtItemSum25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum25.TrimStart = true;
            this.txtItemSum25.UserCultureOverride = false;
            this.txtItemSum25.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum25.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount25
            // 
            this.txtItemCount25.CustomFormat = "######0";
            // As with every quantity box, int typing and the "######0" pattern keep the count a
            // whole number.
            this.txtItemCount25.DataType = typeof(int);
            this.txtItemCount25.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount25.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.GapHeight = 0;
            // Row 25's quantity box sits where the quantity column (x = 455) meets row 25's line
            // (y = 75).
            this.txtItemCount25.Location = new System.Drawing.Point(455, 75);
            this.txtItemCount25.MaxLength = 12;
            this.txtItemCount25.Name = "txtItemCount25";
            this.txtItemCount25.NullText = "0";
            this.txtItemCount25.Size = new System.Drawing.Size(82, 21);
            // 88 + 4 × 3 + 3 = 103, which is the last tab stop of row 25.
            this.txtItemCount25.TabIndex = 103;
            this.txtItemCount25.Tag = "9916";
            this.txtItemCount25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount25.TrimStart = true;
            this.txtItemCount25.UserCultureOverride = false;
            this.txtItemCount25.Value = 0;
            this.txtItemCount25.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount24
            // 
            this.txtItemCount24.CustomFormat = "######0";
            this.txtItemCount24.DataType = typeof(int);
            this.txtItemCount24.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount24.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.GapHeight = 0;
            // Row 24's quantity box is at (455, 51), level with txtItemSum24 at (284, 51).
            this.txtItemCount24.Location = new System.Drawing.Point(455, 51);
            this.txtItemCount24.MaxLength = 12;
            this.txtItemCount24.Name = "txtItemCount24";
            this.txtItemCount24.NullText = "0";
            this.txtItemCount24.Size = new System.Drawing.Size(82, 21);
            // 88 + 4 × 2 + 3 = 99, which places this box after the quantity caption label52 (98).
            this.txtItemCount24.TabIndex = 99;
            this.txtItemCount24.Tag = "9915";
            this.txtItemCount24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount24.TrimStart = true;
            this.txtItemCount24.UserCultureOverride = false;
            this.txtItemCount24.Value = 0;
            this.txtItemCount24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            // The caption for row 25 shares its row's y of 79, four pixels below the boxes at 75.
            // The same offset keeps the text level with the box contents on every row.
            this.label53.Location = new System.Drawing.Point(418, 79);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(29, 12);
            this.label53.TabIndex = 102;
            this.label53.Text = "数量";
            this.label53.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum22
            // 
            this.txtItemSum22.CustomFormat = "#######0.00";
            this.txtItemSum22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum22.GapHeight = 0;
            // Row 22 is the top fee row, at y = 3.
            this.txtItemSum22.Location = new System.Drawing.Point(284, 3);
            this.txtItemSum22.MaxLength = 12;
            this.txtItemSum22.Name = "txtItemSum22";
            this.txtItemSum22.NullText = "0";
            this.txtItemSum22.Size = new System.Drawing.Size(107, 21);
            // The tab order of the fee block starts here: 89 = 88 + 0 + 1, right after lblItem22
            // at 88.
            this.txtItemSum22.TabIndex = 89;
            // "9913" is 9891 + 22. It is shared with lblItem22 and txtItemCount22.
            this.txtItemSum22.Tag = "9913";
            this.txtItemSum22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum22.TrimStart = true;
            this.txtItemSum22.UserCultureOverride = false;
            this.txtItemSum22.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum22.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblItem23
            // 
            this.lblItem23.AutoSize = true;
            this.lblItem23.ForeColor = System.Drawing.Color.Blue;
            // 103 + 179 = 282, keeping this caption right-aligned with the rest of the block.
            this.lblItem23.Location = new System.Drawing.Point(103, 31);
            this.lblItem23.Name = "lblItem23";
            this.lblItem23.Size = new System.Drawing.Size(179, 12);
            this.lblItem23.TabIndex = 92;
            // "9914" is 9891 + 23. It is shared with txtItemSum23 and txtItemCount23.
            this.lblItem23.Tag = "9914";
            this.lblItem23.Text = "三级医院急诊医事服务费(62,70)";
            this.lblItem23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem22
            // 
            this.lblItem22.AutoSize = true;
            // This is the widest caption. It starts furthest left (x = 49) so that 49 + 233 still
            // ends at 282.
            this.lblItem22.Location = new System.Drawing.Point(49, 7);
            this.lblItem22.Name = "lblItem22";
            this.lblItem22.Size = new System.Drawing.Size(233, 12);
            this.lblItem22.TabIndex = 88;
            this.lblItem22.Tag = "9913";
            this.lblItem22.Text = "三级医院医事服务费(41,42,50,60,80,100)";
            this.lblItem22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            // label46 is row 22's quantity caption, placed at tab stop 90 between the amount box
            // (89) and the count box (91).
            this.label46.Location = new System.Drawing.Point(418, 7);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(29, 12);
            this.label46.TabIndex = 90;
            this.label46.Text = "数量";
            this.label46.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum23
            // 
            this.txtItemSum23.CustomFormat = "#######0.00";
            this.txtItemSum23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum23.GapHeight = 0;
            // Row 23 is at y = 27, which is 3 + 24 × 1.
            this.txtItemSum23.Location = new System.Drawing.Point(284, 27);
            this.txtItemSum23.MaxLength = 12;
            this.txtItemSum23.Name = "txtItemSum23";
            this.txtItemSum23.NullText = "0";
            this.txtItemSum23.Size = new System.Drawing.Size(107, 21);
            // 88 + 4 + 1 = 93.
            this.txtItemSum23.TabIndex = 93;
            this.txtItemSum23.Tag = "9914";
            this.txtItemSum23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum23.TrimStart = true;
            this.txtItemSum23.UserCultureOverride = false;
            this.txtItemSum23.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum23.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount23
            // 
            this.txtItemCount23.CustomFormat = "######0";
            this.txtItemCount23.DataType = typeof(int);
            this.txtItemCount23.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount23.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.GapHeight = 0;
            // Row 23's quantity box is at (455, 27), level with its amount box.
            this.txtItemCount23.Location = new System.Drawing.Point(455, 27);
            this.txtItemCount23.MaxLength = 12;
            this.txtItemCount23.Name = "txtItemCount23";
            this.txtItemCount23.NullText = "0";
            this.txtItemCount23.Size = new System.Drawing.Size(82, 21);
            // 88 + 4 + 3 = 95, the last tab stop in row 23.
            this.txtItemCount23.TabIndex = 95;
            this.txtItemCount23.Tag = "9914";
            this.txtItemCount23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount23.TrimStart = true;
            this.txtItemCount23.UserCultureOverride = false;
            this.txtItemCount23.Value = 0;
            this.txtItemCount23.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount22
            // 
            this.txtItemCount22.CustomFormat = "######0";
            this.txtItemCount22.DataType = typeof(int);
            this.txtItemCount22.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount22.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.GapHeight = 0;
            // The first quantity box, at (455, 3), shares row 22's y with txtItemSum22.
            this.txtItemCount22.Location = new System.Drawing.Point(455, 3);
            this.txtItemCount22.MaxLength = 12;
            this.txtItemCount22.Name = "txtItemCount22";
            this.txtItemCount22.NullText = "0";
            this.txtItemCount22.Size = new System.Drawing.Size(82, 21);
            // 88 + 0 + 3 = 91, which closes row 22's four tab stops (88 to 91).
            this.txtItemCount22.TabIndex = 91;
            this.txtItemCount22.Tag = "9913";
            this.txtItemCount22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount22.TrimStart = true;
            this.txtItemCount22.UserCultureOverride = false;
            this.txtItemCount22.Value = 0;
            this.txtItemCount22.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            // label47 is row 23's quantity caption, at tab stop 94.
            this.label47.Location = new System.Drawing.Point(418, 31);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(29, 12);
            this.label47.TabIndex = 94;
            this.label47.Text = "数量";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tabPagePerPay
            // 
            this.tabPagePerPay.Controls.Add(this.cmdEditPerPay);
            this.tabPagePerPay.Controls.Add(this.cmdNewPerPay);
            this.tabPagePerPay.Controls.Add(this.txtFeeSumAllPerPay);
            this.tabPagePerPay.Controls.Add(this.label59);
            this.tabPagePerPay.Controls.Add(this.grpPerPayInfo);
            this.tabPagePerPay.Controls.Add(this.cmdDeletePerPay);
            this.tabPagePerPay.Controls.Add(this.btnSavePerPay);
            this.tabPagePerPay.Controls.Add(this.groupboxperpay);
            this.tabPagePerPay.Controls.Add(this.txtBillCountSumPerPay);
            this.tabPagePerPay.Controls.Add(this.label58);
            this.tabPagePerPay.Controls.Add(this.label57);
            this.tabPagePerPay.Controls.Add(this.txtFeeSumPerPay);
            // Location and Size are given for the page, but the owning TabControl places and sizes
            // its pages itself, so these values only describe the layout as set here.
            this.tabPagePerPay.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerPay.Name = "tabPagePerPay";
            this.tabPagePerPay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerPay.Size = new System.Drawing.Size(599, 262);
            this.tabPagePerPay.TabIndex = 2;
            this.tabPagePerPay.Text = "个人账户支付费用";
            this.tabPagePerPay.UseVisualStyleBackColor = true;
            // 
            // cmdEditPerPay
            // 
            this.cmdEditPerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // The buttons are 57 pixels wide with 6-pixel gaps, so their x positions step by 63:
            // 347 (new), 410 (edit), 473 (delete), 536 (save). The save button ends at 593, inside
            // the page's 599-pixel width.
            this.cmdEditPerPay.Location = new System.Drawing.Point(410, 227);
            this.cmdEditPerPay.Name = "cmdEditPerPay";
            this.cmdEditPerPay.Size = new System.Drawing.Size(57, 27);
            // The tab order of the buttons differs from their left-to-right order. It runs save
            // (82), delete (84), new (88), edit (89).
            this.cmdEditPerPay.TabIndex = 89;
            this.cmdEditPerPay.Tag = "1";
            this.cmdEditPerPay.Text = "编辑";
            // Each of the four buttons has its own Click handler: cmdNewPerPay_Click,
            // cmdEditPerPay_Click, cmdDeletePerPay_Click and btnSavePerPay_Click. The buttons
            // share no event wiring.
            this.cmdEditPerPay.Click += new System.EventHandler(this.cmdEditPerPay_Click);
            // 
            // cmdNewPerPay
            // 
            this.cmdNewPerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNewPerPay.Location = new System.Drawing.Point(347, 227);
            this.cmdNewPerPay.Name = "cmdNewPerPay";
            this.cmdNewPerPay.Size = new System.Drawing.Size(57, 27);
            this.cmdNewPerPay.TabIndex = 88;
            this.cmdNewPerPay.Tag = "1";
            this.cmdNewPerPay.Text = "新增";
            this.cmdNewPerPay.Click += new System.EventHandler(this.cmdNewPerPay_Click);
            // 
            // txtFeeSumAllPerPay
            // 
            this.txtFeeSumAllPerPay.CustomFormat = "######0";
            // The edit format is Integer and the pattern "######0" has no decimal places, so this
            // total is shown without a fractional part.
            this.txtFeeSumAllPerPay.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtFeeSumAllPerPay.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            // The total boxes are both disabled and read-only, so the user can neither focus nor
            // edit them. Whatever they show has to be written by code.
            this.txtFeeSumAllPerPay.Enabled = false;
            this.txtFeeSumAllPerPay.GapHeight = 0;
            // The box at x = 197 sits just right of label57, which ends at 129 + 65 = 194. The
            // three totals and their captions share one line at y = 136 to 139.
            this.txtFeeSumAllPerPay.Location = new System.Drawing.Point(197, 136);
            this.txtFeeSumAllPerPay.MaxLength = 12;
            this.txtFeeSumAllPerPay.Name = "txtFeeSumAllPerPay";
            this.txtFeeSumAllPerPay.NullText = "0";
            this.txtFeeSumAllPerPay.ReadOnly = true;
            this.txtFeeSumAllPerPay.Size = new System.Drawing.Size(98, 21);
            this.txtFeeSumAllPerPay.TabIndex = 87;
            this.txtFeeSumAllPerPay.Tag = null;
            this.txtFeeSumAllPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSumAllPerPay.TrimStart = true;
            this.txtFeeSumAllPerPay.UserCultureOverride = false;
            this.txtFeeSumAllPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // Read-only totals show no drop-down button, unlike the editable fee boxes.
            this.txtFeeSumAllPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            // label59 ends at 6 + 53 = 59, two pixels before txtBillCountSumPerPay at x = 61, so
            // this caption pairs with that box.
            this.label59.Location = new System.Drawing.Point(6, 139);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 86;
            this.label59.Text = "单据张数";
            this.label59.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpPerPayInfo
            // 
            this.grpPerPayInfo.Controls.Add(this.label56);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_PERPAYAMNTPerPay);
            this.grpPerPayInfo.Controls.Add(this.label55);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_FEEAMNTPerPay);
            this.grpPerPayInfo.Controls.Add(this.label54);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_FEECODEPerPay);
            // The detail group sits below the grid group and the totals line, at y = 163.
            this.grpPerPayInfo.Location = new System.Drawing.Point(6, 163);
            this.grpPerPayInfo.Name = "grpPerPayInfo";
            this.grpPerPayInfo.Size = new System.Drawing.Size(239, 102);
            this.grpPerPayInfo.TabIndex = 85;
            this.grpPerPayInfo.TabStop = false;
            this.grpPerPayInfo.Text = "个人账户支付单据信息";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 73);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 12);
            this.label56.TabIndex = 80;
            this.label56.Text = "个人账户支付金额";
            this.label56.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtTRANS_PERPAYAMNTPerPay
            // 
            this.txtTRANS_PERPAYAMNTPerPay.CustomFormat = "#######0.00";
            // The paid-amount box uses the same two-decimal pattern as the fee amounts, so 12.5 is
            // shown as "12.50".
            this.txtTRANS_PERPAYAMNTPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTRANS_PERPAYAMNTPerPay.GapHeight = 0;
            this.txtTRANS_PERPAYAMNTPerPay.Location = new System.Drawing.Point(113, 70);
            this.txtTRANS_PERPAYAMNTPerPay.MaxLength = 12;
            this.txtTRANS_PERPAYAMNTPerPay.Name = "txtTRANS_PERPAYAMNTPerPay";
            this.txtTRANS_PERPAYAMNTPerPay.NullText = "0";
            this.txtTRANS_PERPAYAMNTPerPay.Size = new System.Drawing.Size(109, 21);
            this.txtTRANS_PERPAYAMNTPerPay.TabIndex = 81;
            // Unlike the numeric tags of the fee rows, the detail boxes carry field-name strings:
            // TRANS_FEECODE, TRANS_FEEAMNT and TRANS_PERPAYAMNT. The names match the text inside
            // each control's own name.
            this.txtTRANS_PERPAYAMNTPerPay.Tag = "TRANS_PERPAYAMNT";
            this.txtTRANS_PERPAYAMNTPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTRANS_PERPAYAMNTPerPay.TrimStart = true;
            this.txtTRANS_PERPAYAMNTPerPay.UserCultureOverride = false;
            this.txtTRANS_PERPAYAMNTPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // The detail boxes are not hooked to textBox_KeyPress, so that handler does not run
            // while typing here.
            this.txtTRANS_PERPAYAMNTPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(42, 45);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(65, 12);
            this.label55.TabIndex = 78;
            this.label55.Text = "单据总金额";
            this.label55.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtTRANS_FEEAMNTPerPay
            // 
            this.txtTRANS_FEEAMNTPerPay.CustomFormat = "#######0.00";
            this.txtTRANS_FEEAMNTPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTRANS_FEEAMNTPerPay.GapHeight = 0;
            this.txtTRANS_FEEAMNTPerPay.Location = new System.Drawing.Point(113, 42);
            this.txtTRANS_FEEAMNTPerPay.MaxLength = 12;
            this.txtTRANS_FEEAMNTPerPay.Name = "txtTRANS_FEEAMNTPerPay";
            this.txtTRANS_FEEAMNTPerPay.NullText = "0";
            this.txtTRANS_FEEAMNTPerPay.Size = new System.Drawing.Size(109, 21);
            this.txtTRANS_FEEAMNTPerPay.TabIndex = 79;
            // The tag "TRANS_FEEAMNT" pairs this box with the bill total amount caption label55
            // above it.
            this.txtTRANS_FEEAMNTPerPay.Tag = "TRANS_FEEAMNT";
            this.txtTRANS_FEEAMNTPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTRANS_FEEAMNTPerPay.TrimStart = true;
            this.txtTRANS_FEEAMNTPerPay.UserCultureOverride = false;
            this.txtTRANS_FEEAMNTPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTRANS_FEEAMNTPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(42, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(65, 12);
            this.label54.TabIndex = 77;
            this.label54.Text = "上传单据号";
            this.label54.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtTRANS_FEECODEPerPay
            // 
            this.txtTRANS_FEECODEPerPay.Location = new System.Drawing.Point(113, 16);
            // The bill code is a plain text box with no numeric format, limited to 20 characters.
            this.txtTRANS_FEECODEPerPay.MaxLength = 20;
            this.txtTRANS_FEECODEPerPay.Name = "txtTRANS_FEECODEPerPay";
            this.txtTRANS_FEECODEPerPay.Size = new System.Drawing.Size(109, 21);
            this.txtTRANS_FEECODEPerPay.TabIndex = 76;
            // The tag "TRANS_FEECODE" pairs this box with caption label54.
            this.txtTRANS_FEECODEPerPay.Tag = "TRANS_FEECODE";
            this.txtTRANS_FEECODEPerPay.TrimStart = true;
            this.txtTRANS_FEECODEPerPay.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // cmdDeletePerPay
            // 
            this.cmdDeletePerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // The delete button is third from the left, between edit (410) and save (536).
            this.cmdDeletePerPay.Location = new System.Drawing.Point(473, 227);
            this.cmdDeletePerPay.Name = "cmdDeletePerPay";
            this.cmdDeletePerPay.Size = new System.Drawing.Size(57, 27);
            this.cmdDeletePerPay.TabIndex = 84;
            this.cmdDeletePerPay.Tag = "1";
            this.cmdDeletePerPay.Text = "删除";
            this.cmdDeletePerPay.Click += new System.EventHandler(this.cmdDeletePerPay_Click);
            // 
            // btnSavePerPay
            // 
            this.btnSavePerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // The save button is the rightmost of the row, ending at 593.
            this.btnSavePerPay.Location = new System.Drawing.Point(536, 227);
            this.btnSavePerPay.Name = "btnSavePerPay";
            this.btnSavePerPay.Size = new System.Drawing.Size(57, 27);
            this.btnSavePerPay.TabIndex = 82;
            this.btnSavePerPay.Tag = "1";
            this.btnSavePerPay.Text = "确认";
            this.btnSavePerPay.Click += new System.EventHandler(this.btnSavePerPay_Click);
            // 
            // groupboxperpay
            // 
            this.groupboxperpay.Controls.Add(this.grdPerPay);
            this.groupboxperpay.Location = new System.Drawing.Point(4, 4);
            this.groupboxperpay.Name = "groupboxperpay";
            this.groupboxperpay.Size = new System.Drawing.Size(527, 129);
            this.groupboxperpay.TabIndex = 81;
            this.groupboxperpay.TabStop = false;
            this.groupboxperpay.Text = "个人账户支付信息";
            // 
            // grdPerPay
            // 
            this.grdPerPay.AutoGenerateColumns = false;
            // The column layout and the grid styles are stored as resource strings. Changing a
            // column means editing the resource, not this method.
            this.grdPerPay.ColumnInfo = resources.GetString("grdPerPay.ColumnInfo");
            // Docking to Fill makes the grid take the group's whole client area, so the Location
            // and Size set below are overridden by the dock layout.
            this.grdPerPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPerPay.Location = new System.Drawing.Point(3, 17);
            this.grdPerPay.Name = "grdPerPay";
            // With a row count of 1, the grid starts with a single row before any data is added.
            this.grdPerPay.Rows.Count = 1;
            this.grdPerPay.Rows.DefaultSize = 18;
            // ListBox mode selects whole rows and allows more than one row to be selected.
            // Handlers that read the selection therefore have to allow for several selected rows
            // or none.
            this.grdPerPay.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPerPay.Size = new System.Drawing.Size(521, 109);
            this.grdPerPay.StyleInfo = resources.GetString("grdPerPay.StyleInfo");
            this.grdPerPay.TabIndex = 1;
            // Selection changes are reported to grdPerPay_SelChange, and cell edits to
            // grdPerPay_CellChanged. These two handlers are the grid's only wiring here.
            this.grdPerPay.SelChange += new System.EventHandler(this.grdPerPay_SelChange);
            this.grdPerPay.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdPerPay_CellChanged);
            // 
            // txtBillCountSumPerPay
            // 
            this.txtBillCountSumPerPay.CustomFormat = "######0";
            // Like txtFeeSumAllPerPay, the bill-count total edits as an integer and is shown
            // through the "######0" pattern.
            this.txtBillCountSumPerPay.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtBillCountSumPerPay.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtBillCountSumPerPay.Enabled = false;
            this.txtBillCountSumPerPay.GapHeight = 0;
            this.txtBillCountSumPerPay.Location = new System.Drawing.Point(61, 136);
            this.txtBillCountSumPerPay.MaxLength = 12;
            this.txtBillCountSumPerPay.Name = "txtBillCountSumPerPay";
            this.txtBillCountSumPerPay.NullText = "0";
            this.txtBillCountSumPerPay.ReadOnly = true;
            // This total box is only 52 pixels wide, narrower than the 98-pixel amount totals.
            this.txtBillCountSumPerPay.Size = new System.Drawing.Size(52, 21);
            this.txtBillCountSumPerPay.TabIndex = 80;
            this.txtBillCountSumPerPay.Tag = null;
            this.txtBillCountSumPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSumPerPay.TrimStart = true;
            this.txtBillCountSumPerPay.UserCultureOverride = false;
            this.txtBillCountSumPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBillCountSumPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            // label58 ends at 310 + 101 = 411, just before txtFeeSumPerPay at 414, so this caption
            // pairs with that box.
            this.label58.Location = new System.Drawing.Point(310, 139);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(101, 12);
            this.label58.TabIndex = 79;
            this.label58.Text = "个人账户支付合计";
            this.label58.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(129, 139);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 12);
            this.label57.TabIndex = 78;
            this.label57.Text = "总金额合计";
            this.label57.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtFeeSumPerPay
            // 
            this.txtFeeSumPerPay.CustomFormat = "######0.00";
            // This total uses a two-decimal pattern, so 1234.5 is shown as "1234.50".
            this.txtFeeSumPerPay.Enabled = false;
            this.txtFeeSumPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFeeSumPerPay.GapHeight = 0;
            this.txtFeeSumPerPay.Location = new System.Drawing.Point(414, 136);
            this.txtFeeSumPerPay.MaxLength = 12;
            this.txtFeeSumPerPay.Name = "txtFeeSumPerPay";
            // Its empty text is "0.00" rather than the "0" used by the other boxes, so an empty
            // total looks the same as a formatted zero.
            this.txtFeeSumPerPay.NullText = "0.00";
            this.txtFeeSumPerPay.ReadOnly = true;
            this.txtFeeSumPerPay.Size = new System.Drawing.Size(98, 21);
            this.txtFeeSumPerPay.TabIndex = 77;
            this.txtFeeSumPerPay.Tag = null;
            this.txtFeeSumPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSumPerPay.TrimStart = true;
            this.txtFeeSumPerPay.UserCultureOverride = false;
            this.txtFeeSumPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFeeSumPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.txtSummary);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(607, 34);
            this.panel2.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            // The summary caption is blue and sits to the left of txtSummary, at (31, 9) against
            // the box's (114, 6).
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(31, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(83, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "合计(快捷键+)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "#######0.00";
            // The summary box uses the two-decimal amount pattern and is 386 pixels wide. It is
            // neither disabled nor read-only, and no KeyPress handler is attached to it here.
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.GapHeight = 0;
            this.txtSummary.Location = new System.Drawing.Point(114, 6);
            this.txtSummary.MaxLength = 12;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(386, 21);
            this.txtSummary.TabIndex = 100;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.TrimStart = true;
            // Decimal zero again, so the summary starts by showing "0.00".
            this.txtSummary.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_FEE);
            this.grpBillInfo.Controls.Add(this.label44);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label42);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.lblOutHospName);
            this.grpBillInfo.Controls.Add(this.label61);
            this.grpBillInfo.Controls.Add(this.txtChuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.label60);
            this.grpBillInfo.Controls.Add(this.txtRuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.label40);
            this.grpBillInfo.Controls.Add(this.cboWaiGouFlag);
            this.grpBillInfo.Controls.Add(this.label17);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.label28);
            this.grpBillInfo.Controls.Add(this.label31);
            this.grpBillInfo.Controls.Add(this.label33);
            this.grpBillInfo.Controls.Add(this.label34);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            // Docking to Top pins the bill group across the top of its parent at 233 pixels high.
            // The bottom-docked summary panel takes the opposite edge.
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(613, 233);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(308, 112);
            // The check-code box takes at most 6 characters, the invoice number 10 and the invoice
            // code 8.
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(217, 21);
            // Tab stops in the electronic-invoice area run left to right, top to bottom: code 18,
            // number 19, amount 20, check code 21, date 22.
            this.txtElectronicInfo_Check.TabIndex = 21;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.BoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.ClearText = "&Clear";
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtElectronicInfo_Date.Calendar.TodayText = "&Today";
            this.txtElectronicInfo_Date.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            // Dates are shown and edited as four-digit year, month and day joined by hyphens.
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            // EmptyAsNull makes an empty box give a null value instead of a date. Code that reads
            // the value has to handle null when nothing was entered.
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(103, 136);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInfo_Date.TabIndex = 22;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            // Left-column captions end at x = 97 or 98: here 44 + 53 = 97, and the date box starts
            // at x = 103.
            this.label8.Location = new System.Drawing.Point(44, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 45;
            this.label8.Text = "开票日期";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            // 215 + 89 = 304, which is the right edge shared by all right-column captions.
            this.label43.Location = new System.Drawing.Point(215, 116);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 43;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            // EmptyAsNull with no NullText means an empty invoice amount is read as null and shown
            // blank. This differs from the fee boxes, which display "0".
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(103, 111);
            // The invoice amount shares the 12-character limit and two-decimal pattern of the fee
            // amounts.
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 20;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            // 20 + 77 = 97, aligned with the other left-column captions.
            this.label44.Location = new System.Drawing.Point(20, 116);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 41;
            this.label44.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(308, 86);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(217, 21);
            this.txtElectronicInvoice_NO.TabIndex = 19;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            // 227 + 77 = 304, which is the right-column caption edge.
            this.label42.Location = new System.Drawing.Point(227, 90);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 39;
            this.label42.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(103, 86);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 18;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            // 20 + 77 = 97, which puts this caption next to the invoice code box at x = 103.
            this.label63.Location = new System.Drawing.Point(20, 90);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 37;
            this.label63.Text = "电子发票代码";
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Location = new System.Drawing.Point(104, 38);
            // The outside-hospital name accepts up to 100 characters and is 260 pixels wide, from
            // 104 to 364.
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(260, 21);
            this.txtOutHospName.TabIndex = 15;
            this.txtOutHospName.Tag = null;
            this.txtOutHospName.TrimStart = true;
            this.txtOutHospName.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // lblOutHospName
            // 
            this.lblOutHospName.AutoSize = true;
            // 21 + 77 = 98, one pixel from the x = 104 start of txtOutHospName.
            this.lblOutHospName.Location = new System.Drawing.Point(21, 41);
            this.lblOutHospName.Name = "lblOutHospName";
            this.lblOutHospName.Size = new System.Drawing.Size(77, 12);
            this.lblOutHospName.TabIndex = 21;
            this.lblOutHospName.Text = "外埠医院名称";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            // Several bill-group captions are blue: the discharge and admission dates, the
            // purchase flag, the local/outside choice, the occurrence date and the designated
            // institution. The other captions keep the default colour.
            this.label61.ForeColor = System.Drawing.Color.Blue;
            this.label61.Location = new System.Drawing.Point(251, 217);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(53, 12);
            this.label61.TabIndex = 19;
            this.label61.Text = "出院日期";
            this.label61.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtChuYuanRiQi
            // 
            this.txtChuYuanRiQi.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.BoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.ClearText = "&Clear";
            this.txtChuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtChuYuanRiQi.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtChuYuanRiQi.Calendar.TodayText = "&Today";
            this.txtChuYuanRiQi.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtChuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            // Like the invoice date, an empty discharge date is read as null.
            this.txtChuYuanRiQi.EmptyAsNull = true;
            this.txtChuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            // The discharge box sits in the right column at (308, 208) and ends at 525. It shares
            // its line with txtRuYuanRiQi in the left column.
            this.txtChuYuanRiQi.Location = new System.Drawing.Point(308, 208);
            this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
            this.txtChuYuanRiQi.Size = new System.Drawing.Size(217, 21);
            // The admission date (27) comes before the discharge date (28) in tab order.
            this.txtChuYuanRiQi.TabIndex = 28;
            this.txtChuYuanRiQi.Tag = null;
            this.txtChuYuanRiQi.TrimStart = true;
            this.txtChuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtChuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.Color.Blue;
            this.label60.Location = new System.Drawing.Point(45, 215);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(53, 12);
            this.label60.TabIndex = 17;
            this.label60.Text = "入院日期";
            this.label60.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtRuYuanRiQi
            // 
            this.txtRuYuanRiQi.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.BoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.ClearText = "&Clear";
            // This calendar sets no Font or Margin, unlike the other two date boxes in the group.
            this.txtRuYuanRiQi.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.SelectedDate = new System.DateTime(2016, 4, 18, 0, 0, 0, 0);
            this.txtRuYuanRiQi.Calendar.TodayText = "&Today";
            this.txtRuYuanRiQi.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            // The admission date uses the same year-month-day pattern and null-on-empty rule as
            // the other date boxes.
            this.txtRuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtRuYuanRiQi.EmptyAsNull = true;
            this.txtRuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRuYuanRiQi.Location = new System.Drawing.Point(104, 208);
            this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
            this.txtRuYuanRiQi.Size = new System.Drawing.Size(111, 21);
            this.txtRuYuanRiQi.TabIndex = 27;
            this.txtRuYuanRiQi.Tag = null;
            this.txtRuYuanRiQi.TrimStart = true;
            this.txtRuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // No drop-down button is shown, so the date can only be typed in.
            this.txtRuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Location = new System.Drawing.Point(21, 189);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 12);
            this.label40.TabIndex = 15;
            this.label40.Text = "外购处方标识";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboWaiGouFlag
            // 
            this.cboWaiGouFlag.AddItemSeparator = ';';
            // Items added to the combo as one string are split into columns at each ';', because
            // of the separator set above.
            this.cboWaiGouFlag.Caption = "";
            this.cboWaiGouFlag.CaptionHeight = 17;
            this.cboWaiGouFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboWaiGouFlag.ColumnCaptionHeight = 18;
            this.cboWaiGouFlag.ColumnFooterHeight = 18;
            // Column headers are hidden, so the drop-down shows only item rows.
            this.cboWaiGouFlag.ColumnHeaders = false;
            this.cboWaiGouFlag.ContentHeight = 16;
            this.cboWaiGouFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboWaiGouFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboWaiGouFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWaiGouFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWaiGouFlag.EditorHeight = 16;
            this.cboWaiGouFlag.ExtendRightColumn = true;
            // The combo's image is read from the form's resources under its own key.
            this.cboWaiGouFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWaiGouFlag.Images"))));
            this.cboWaiGouFlag.ItemHeight = 15;
            this.cboWaiGouFlag.Location = new System.Drawing.Point(104, 184);
            // Typed characters within 2000 milliseconds of each other are joined into one search
            // string for matching items. After a longer pause, the search starts over.
            this.cboWaiGouFlag.MatchEntryTimeout = ((long)(2000));
            // The list drops down at most 5 items tall and scrolls beyond that.
            this.cboWaiGouFlag.MaxDropDownItems = ((short)(5));
            // The maximum length is 32767, the largest value a 16-bit signed integer can hold.
            this.cboWaiGouFlag.MaxLength = 32767;
            this.cboWaiGouFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboWaiGouFlag.Name = "cboWaiGouFlag";
            this.cboWaiGouFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboWaiGouFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboWaiGouFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            // The combo starts at x = 104 and is 421 pixels wide, so it ends at 525, flush with
            // the right-column input boxes. This makes it span both columns.
            this.cboWaiGouFlag.Size = new System.Drawing.Size(421, 22);
            this.cboWaiGouFlag.TabIndex = 26;
            // The rest of the combo's settings are read as a single property-bag string from the
            // resources, after the individual properties above.
            this.cboWaiGouFlag.PropBag = resources.GetString("cboWaiGouFlag.PropBag");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            // 251 + 53 = 304, on the right-column caption edge.
            this.label17.Location = new System.Drawing.Point(251, 165);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "外埠类别";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            // 251 + 53 = 304, again on the right-column edge.
            this.label21.Location = new System.Drawing.Point(251, 140);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 11;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            // 39 + 59 = 98, so this caption ends at the left column's edge.
            this.label28.Location = new System.Drawing.Point(39, 165);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 7;
            this.label28.Text = "本埠/外埠";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            // This caption is the shortest in the right column, so it starts furthest right (x =
            // 263) to still end at 304.
            this.label31.Location = new System.Drawing.Point(263, 65);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 5;
            this.label31.Text = "单据号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Blue;
            // 21 + 77 = 98, on the left-column caption edge.
            this.label33.Location = new System.Drawing.Point(21, 65);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 3;
            this.label33.Text = "费用发生日期";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Blue;
            // This caption sits highest in the group, at y = 17, above lblOutHospName at 41.
            this.label34.Location = new System.Drawing.Point(21, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "定点医疗机构";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // c1Combo1
            // 
            this.c1Combo1.AddItemSeparator = ';';
            // This combo also splits item strings at ';' and has an empty caption with a caption
            // height of 17, matching cboWaiGouFlag.
            this.c1Combo1.Caption = "";
            this.c1Combo1.CaptionHeight = 17;
        }
    }
}
