/*
 * Sets up the form's manual-entry controls and its personal-account payment tab page, all inside
 * one method, InitializePerPayLayout. Each item row is built from three controls: a right-aligned
 * label with the item name, an amount box formatted to two decimals, and an integer quantity box,
 * with a "数量" caption between the two boxes. The three controls of a row share one Tag string.
 * Most amount and quantity boxes go to the shared textBox_KeyPress handler, several labels go to
 * per-row Click handlers, and the payment grid goes to grdPerPay_SelChange and
 * grdPerPay_CellChanged. The method only assigns properties and adds children, so every field it
 * touches must already hold an instance when it runs. Running it twice would attach every handler
 * twice.
 */
namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 手工录入起止日期交易清单界面
    /// </summary>
    partial class InputQiRiExchangeInfoForm
    {
        /// <summary>
        /// Assigns positions, formats, tags and handlers in a flat sequence with no branches. The
        /// order matters only where a property depends on another being set first. A container's
        /// Controls.Add calls also fix which child is drawn on top. Any field that is still null
        /// when this runs throws NullReferenceException at its first property assignment, and the
        /// controls set before it keep their new values.
        /// </summary>
        private void InitializePerPayLayout()
        {
            // The resource manager reads the resources stored for the InputQiRiExchangeInfoForm
            // type. It is needed only for the two values looked up by key below: the red note's
            // text and the payment grid's column layout. Changing either means editing the
            // resource entry under that key, not this method.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputQiRiExchangeInfoForm));
            // Quantity boxes sit in a column starting near x 435, and rows step down about 24 px
            // each: 2, 26, 50, 74, then 100 here. A row added between them must keep that step so
            // its box lines up with its label and amount box.
            this.txtItemCount32.Location = new System.Drawing.Point(435, 100);
            // MaxLength 12 caps how many characters can be typed, so a quantity longer than twelve
            // digits is cut off at entry rather than rejected later.
            this.txtItemCount32.MaxLength = 12;
            this.txtItemCount32.Name = "txtItemCount32";
            // NullText "0" makes an empty or null value show as 0 instead of a blank box. A row
            // the user never touched therefore still reads as zero.
            this.txtItemCount32.NullText = "0";
            this.txtItemCount32.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount32.TabIndex = 224;
            // In every row the label, amount box and quantity box carry the same Tag, and the
            // number is 9891 plus the item number in the control names. For example, item 20 gives
            // 9911, item 29 gives 9920 and item 32 gives 9923. Keep this pattern when adding or
            // renumbering a row so that the three controls stay matched.
            this.txtItemCount32.Tag = "9923";
            this.txtItemCount32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // TrimStart strips leading spaces from the typed text before it is parsed, so " 5" is
            // taken as 5.
            this.txtItemCount32.TrimStart = true;
            this.txtItemCount32.UserCultureOverride = false;
            this.txtItemCount32.Value = 0;
            // Shows the control's drop-down button at the right end of the box. The read-only
            // total further down sets this to None so that it shows no button.
            this.txtItemCount32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // AutoSize resizes the label to its text, and the label grows to the right from a
            // fixed Location. The stored Size is simply what the text measured. Changing the text
            // therefore moves the right edge, and the label stops lining up with the amount box.
            this.lblItem29.AutoSize = true;
            // Every item label in this block has its Location chosen so that x plus width equals
            // 252. For example, 31 + 221 = 252 here, 115 + 137 = 252 for item 26, and 7 + 245 =
            // 252 for item 30. That leaves an 11 px gap before the amount box at x 263.
            this.lblItem29.Location = new System.Drawing.Point(31, 6);
            this.lblItem29.Name = "lblItem29";
            this.lblItem29.Size = new System.Drawing.Size(221, 12);
            this.lblItem29.TabIndex = 222;
            // Same Tag as txtItemSum29 and txtItemCount29, which ties the label to the two boxes
            // of its row under the 9891 + item rule.
            this.lblItem29.Tag = "9920";
            // The bracketed figures are part of the displayed caption only. Nothing in this method
            // parses them or uses them as limits.
            this.lblItem29.Text = "二级医院医事服务费（专家）(50,70,90)";
            this.lblItem29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // The "数量" caption sits between the amount and quantity boxes of row 29. Its x of 396
            // differs by a few pixels from the other captions (398, 399, 405), so captions are
            // placed by hand, row by row.
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(396, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 221;
            this.label1.Text = "数量";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // "#######0.00" always shows two decimals and at least one integer digit. For example,
            // 12.5 is shown as "12.50" and 0 as "0.00". The '#' signs add no padding.
            this.txtItemSum29.CustomFormat = "#######0.00";
            this.txtItemSum29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum29.GapHeight = 0;
            this.txtItemSum29.Location = new System.Drawing.Point(263, 2);
            // MaxLength 12 fits the widest value the format produces. Eight integer digits, a
            // point and two decimals make 11 characters, for example "12345678.90", which leaves
            // one character for a sign.
            this.txtItemSum29.MaxLength = 12;
            this.txtItemSum29.Name = "txtItemSum29";
            this.txtItemSum29.NullText = "0";
            this.txtItemSum29.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum29.TabIndex = 219;
            // Shares Tag "9920" with its label and quantity box. Row 29's boxes are the ones in
            // this block not wired to textBox_KeyPress.
            this.txtItemSum29.Tag = "9920";
            this.txtItemSum29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum29.TrimStart = true;
            this.txtItemSum29.UserCultureOverride = false;
            // The four-int decimal constructor takes the low, middle and high 32-bit words of the
            // 96-bit integer and then a flags word holding sign and scale. All zeros gives 0 with
            // scale 0, the same value as 0m.
            this.txtItemSum29.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // "######0" has no decimal part, so a quantity is shown as a whole number. For
            // example, 3 shows as "3" and 0 as "0".
            this.txtItemCount29.CustomFormat = "######0";
            // DataType int makes Value an int for this box. Code reading it can cast to int,
            // unlike the amount boxes, which hold decimals.
            this.txtItemCount29.DataType = typeof(int);
            // C1 input controls use DisplayFormat while the box is not focused and EditFormat
            // while it is being edited. Both are set to the custom format, so the quantity looks
            // the same in both states.
            this.txtItemCount29.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            // The OR-ed flags name the settings this format takes from the control itself:
            // NullText, EmptyAsNull, TrimStart, TrimEnd and CaseSensitive. Because of them the
            // control's NullText "0" and TrimStart apply in both display and edit. Dropping a flag
            // would make this format use its own value for that setting.
            this.txtItemCount29.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            // The edit format is given the same type and the same inherited settings as the
            // display format just above. This keeps focus changes from reformatting the number.
            this.txtItemCount29.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount29.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            // The control-level FormatType is set as well. Rows 20 to 23 further down set only
            // this one and leave DisplayFormat and EditFormat untouched.
            this.txtItemCount29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount29.GapHeight = 0;
            this.txtItemCount29.Location = new System.Drawing.Point(433, 2);
            this.txtItemCount29.MaxLength = 12;
            this.txtItemCount29.Name = "txtItemCount29";
            this.txtItemCount29.NullText = "0";
            this.txtItemCount29.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount29.TabIndex = 220;
            this.txtItemCount29.Tag = "9920";
            this.txtItemCount29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount29.TrimStart = true;
            this.txtItemCount29.UserCultureOverride = false;
            this.txtItemCount29.Value = 0;
            this.txtItemCount29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // Item 33 sits at y 274 in the same column layout as rows 26 to 30. Its label ends at
            // 13 + 239 = 252 like the others.
            this.lblItem33.AutoSize = true;
            this.lblItem33.Location = new System.Drawing.Point(13, 278);
            this.lblItem33.Name = "lblItem33";
            this.lblItem33.Size = new System.Drawing.Size(239, 12);
            this.lblItem33.TabIndex = 214;
            this.lblItem33.Tag = "9924";
            this.lblItem33.Text = "中医辨证论治【一级医院】【专家】(40,60)";
            this.lblItem33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Clicking the label text of rows 26, 27, 28, 30 and 33 raises a Click handler for
            // that row. Row 29's label gets none in this method.
            this.lblItem33.Click += new System.EventHandler(this.lblItem33_Click);
            this.lblItem30.AutoSize = true;
            this.lblItem30.Location = new System.Drawing.Point(7, 229);
            this.lblItem30.Name = "lblItem30";
            this.lblItem30.Size = new System.Drawing.Size(245, 12);
            this.lblItem30.TabIndex = 211;
            this.lblItem30.Tag = "9921";
            this.lblItem30.Text = "中医辨证论治【一级医院】【普通门诊】(20)";
            this.lblItem30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblItem30.Click += new System.EventHandler(this.lblItem30_Click);
            // Each "数量" caption has no Tag. Only the label and the two boxes of a row carry the
            // row's Tag.
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(399, 278);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 119;
            this.label8.Text = "数量";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Same two-decimal amount format as every other item amount box, at x 263 with width
            // 107. Its right edge is therefore at 370, just before the "数量" caption at x 399.
            this.txtItemSum33.CustomFormat = "#######0.00";
            this.txtItemSum33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum33.GapHeight = 0;
            this.txtItemSum33.Location = new System.Drawing.Point(263, 274);
            this.txtItemSum33.MaxLength = 12;
            this.txtItemSum33.Name = "txtItemSum33";
            this.txtItemSum33.NullText = "0";
            this.txtItemSum33.Size = new System.Drawing.Size(107, 21);
            // Within row 33 the amount box's TabIndex (109) is one below the quantity box's (110),
            // so Tab moves from amount to quantity in the same row. Rows 26 to 30 follow the same
            // amount-then-quantity order.
            this.txtItemSum33.TabIndex = 109;
            this.txtItemSum33.Tag = "9924";
            this.txtItemSum33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum33.TrimStart = true;
            this.txtItemSum33.UserCultureOverride = false;
            this.txtItemSum33.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // One KeyPress handler serves every amount and quantity box. It gets the box as
            // sender, so adding a row only needs another subscription, not a new method.
            this.txtItemSum33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Row 26 starts at y 30 for its label and y 26 for its boxes. Labels sit 4 px lower
            // than the boxes so that 12 px text lines up with a 21 px box.
            this.lblItem26.AutoSize = true;
            this.lblItem26.Location = new System.Drawing.Point(115, 30);
            this.lblItem26.Name = "lblItem26";
            this.lblItem26.Size = new System.Drawing.Size(137, 12);
            this.lblItem26.TabIndex = 207;
            this.lblItem26.Tag = "9917";
            this.lblItem26.Text = "一级医院医事服务费(20)";
            this.lblItem26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Row 26's label Click handler, one of the per-row handlers; see the note on row 33's
            // label.
            this.lblItem26.Click += new System.EventHandler(this.lblItem26_Click);
            // Rows 24 to 33 set format type, display format and edit format together in the same
            // way. Copy this block, not the row 20 to 23 block, to match them when adding a row
            // here.
            this.txtItemCount33.CustomFormat = "######0";
            this.txtItemCount33.DataType = typeof(int);
            this.txtItemCount33.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount33.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.GapHeight = 0;
            // The quantity box x drifts by a pixel or two between rows (433, 435, 436, 437). Each
            // position is stored separately, so moving one row does not move the others.
            this.txtItemCount33.Location = new System.Drawing.Point(437, 274);
            this.txtItemCount33.MaxLength = 12;
            this.txtItemCount33.Name = "txtItemCount33";
            this.txtItemCount33.NullText = "0";
            this.txtItemCount33.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount33.TabIndex = 110;
            this.txtItemCount33.Tag = "9924";
            this.txtItemCount33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount33.TrimStart = true;
            this.txtItemCount33.UserCultureOverride = false;
            this.txtItemCount33.Value = 0;
            this.txtItemCount33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(399, 229);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(29, 12);
            this.label28.TabIndex = 106;
            this.label28.Text = "数量";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemCount30.CustomFormat = "######0";
            this.txtItemCount30.DataType = typeof(int);
            this.txtItemCount30.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount30.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.GapHeight = 0;
            this.txtItemCount30.Location = new System.Drawing.Point(436, 225);
            this.txtItemCount30.MaxLength = 12;
            this.txtItemCount30.Name = "txtItemCount30";
            this.txtItemCount30.NullText = "0";
            this.txtItemCount30.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount30.TabIndex = 104;
            this.txtItemCount30.Tag = "9921";
            this.txtItemCount30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount30.TrimStart = true;
            this.txtItemCount30.UserCultureOverride = false;
            this.txtItemCount30.Value = 0;
            this.txtItemCount30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Row 28, at y 74 for its label and y 78 for its caption. It completes the 2/26/50/74
            // sequence of the first column.
            this.lblItem28.AutoSize = true;
            this.lblItem28.Location = new System.Drawing.Point(31, 78);
            this.lblItem28.Name = "lblItem28";
            this.lblItem28.Size = new System.Drawing.Size(221, 12);
            this.lblItem28.TabIndex = 209;
            this.lblItem28.Tag = "9919";
            this.lblItem28.Text = "一级医院医事服务费（专家）(40,60,80)";
            this.lblItem28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblItem28.Click += new System.EventHandler(this.lblItem28_Click);
            this.txtItemSum30.CustomFormat = "#######0.00";
            this.txtItemSum30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum30.GapHeight = 0;
            this.txtItemSum30.Location = new System.Drawing.Point(263, 225);
            this.txtItemSum30.MaxLength = 12;
            this.txtItemSum30.Name = "txtItemSum30";
            this.txtItemSum30.NullText = "0";
            this.txtItemSum30.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum30.TabIndex = 103;
            this.txtItemSum30.Tag = "9921";
            this.txtItemSum30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum30.TrimStart = true;
            this.txtItemSum30.UserCultureOverride = false;
            this.txtItemSum30.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.lblItem27.AutoSize = true;
            // The only label in this block drawn in blue. Every other item label keeps the default
            // ForeColor, and the note label below is red.
            this.lblItem27.ForeColor = System.Drawing.Color.Blue;
            this.lblItem27.Location = new System.Drawing.Point(91, 54);
            this.lblItem27.Name = "lblItem27";
            this.lblItem27.Size = new System.Drawing.Size(161, 12);
            this.lblItem27.TabIndex = 208;
            this.lblItem27.Tag = "9918";
            this.lblItem27.Text = "一级医院急诊医事服务费(40)";
            this.lblItem27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblItem27.Click += new System.EventHandler(this.lblItem27_Click);
            this.txtItemSum27.CustomFormat = "#######0.00";
            this.txtItemSum27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum27.GapHeight = 0;
            // Amount box of row 27 at y 50, the third step of the 24 px row spacing that starts at
            // 2 for row 29.
            this.txtItemSum27.Location = new System.Drawing.Point(263, 50);
            this.txtItemSum27.MaxLength = 12;
            this.txtItemSum27.Name = "txtItemSum27";
            this.txtItemSum27.NullText = "0";
            this.txtItemSum27.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum27.TabIndex = 93;
            this.txtItemSum27.Tag = "9918";
            this.txtItemSum27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum27.TrimStart = true;
            this.txtItemSum27.UserCultureOverride = false;
            this.txtItemSum27.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Quantity caption for row 26. Captions are separate Label fields with numbered names,
            // so each row's caption has to be found by position, not by a name pattern.
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(398, 30);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(29, 12);
            this.label67.TabIndex = 90;
            this.label67.Text = "数量";
            this.label67.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemCount26.CustomFormat = "######0";
            this.txtItemCount26.DataType = typeof(int);
            this.txtItemCount26.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount26.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.GapHeight = 0;
            this.txtItemCount26.Location = new System.Drawing.Point(435, 26);
            this.txtItemCount26.MaxLength = 12;
            this.txtItemCount26.Name = "txtItemCount26";
            this.txtItemCount26.NullText = "0";
            this.txtItemCount26.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount26.TabIndex = 91;
            this.txtItemCount26.Tag = "9917";
            this.txtItemCount26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount26.TrimStart = true;
            this.txtItemCount26.UserCultureOverride = false;
            this.txtItemCount26.Value = 0;
            this.txtItemCount26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // The amount box's TabIndex 89 is below the quantity box's 91, keeping the
            // amount-then-quantity Tab order in row 26.
            this.txtItemSum26.CustomFormat = "#######0.00";
            this.txtItemSum26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum26.GapHeight = 0;
            this.txtItemSum26.Location = new System.Drawing.Point(263, 26);
            this.txtItemSum26.MaxLength = 12;
            this.txtItemSum26.Name = "txtItemSum26";
            this.txtItemSum26.NullText = "0";
            this.txtItemSum26.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum26.TabIndex = 89;
            this.txtItemSum26.Tag = "9917";
            this.txtItemSum26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum26.TrimStart = true;
            this.txtItemSum26.UserCultureOverride = false;
            this.txtItemSum26.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(398, 54);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(29, 12);
            this.label64.TabIndex = 96;
            this.label64.Text = "数量";
            this.label64.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(398, 78);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(29, 12);
            this.label65.TabIndex = 98;
            this.label65.Text = "数量";
            this.label65.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum28.CustomFormat = "#######0.00";
            this.txtItemSum28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum28.GapHeight = 0;
            this.txtItemSum28.Location = new System.Drawing.Point(263, 74);
            this.txtItemSum28.MaxLength = 12;
            this.txtItemSum28.Name = "txtItemSum28";
            this.txtItemSum28.NullText = "0";
            this.txtItemSum28.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum28.TabIndex = 95;
            this.txtItemSum28.Tag = "9919";
            this.txtItemSum28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum28.TrimStart = true;
            this.txtItemSum28.UserCultureOverride = false;
            this.txtItemSum28.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtItemCount27.CustomFormat = "######0";
            this.txtItemCount27.DataType = typeof(int);
            this.txtItemCount27.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount27.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.GapHeight = 0;
            this.txtItemCount27.Location = new System.Drawing.Point(435, 50);
            this.txtItemCount27.MaxLength = 12;
            this.txtItemCount27.Name = "txtItemCount27";
            this.txtItemCount27.NullText = "0";
            this.txtItemCount27.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount27.TabIndex = 97;
            this.txtItemCount27.Tag = "9918";
            this.txtItemCount27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount27.TrimStart = true;
            this.txtItemCount27.UserCultureOverride = false;
            this.txtItemCount27.Value = 0;
            this.txtItemCount27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtItemCount28.CustomFormat = "######0";
            this.txtItemCount28.DataType = typeof(int);
            this.txtItemCount28.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount28.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.GapHeight = 0;
            this.txtItemCount28.Location = new System.Drawing.Point(435, 74);
            this.txtItemCount28.MaxLength = 12;
            this.txtItemCount28.Name = "txtItemCount28";
            this.txtItemCount28.NullText = "0";
            this.txtItemCount28.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount28.TabIndex = 99;
            this.txtItemCount28.Tag = "9919";
            this.txtItemCount28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount28.TrimStart = true;
            this.txtItemCount28.UserCultureOverride = false;
            this.txtItemCount28.Value = 0;
            this.txtItemCount28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Red, multi-line text placed far below the item rows at y 559. With AutoSize on, its
            // 533 by 120 size follows whatever text the resource holds.
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(10, 559);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(533, 120);
            this.label49.TabIndex = 107;
            // The note text comes from the form's resources under the key "label49.Text", not from
            // a literal. A change to the wording belongs in that resource entry.
            this.label49.Text = resources.GetString("label49.Text");
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Rows 20 to 25 use a second column layout: amount boxes at x 271 and quantity boxes
            // at x 442, which is 8 and 7 px further right than rows 26 to 33. Mixing the two x
            // values in one row misaligns it.
            this.txtItemSum24.CustomFormat = "#######0.00";
            this.txtItemSum24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum24.GapHeight = 0;
            this.txtItemSum24.Location = new System.Drawing.Point(271, 123);
            this.txtItemSum24.MaxLength = 12;
            this.txtItemSum24.Name = "txtItemSum24";
            this.txtItemSum24.NullText = "0";
            this.txtItemSum24.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum24.TabIndex = 100;
            // Row 24 gets Tag 9915 by the same 9891 + item rule, which its quantity box repeats.
            this.txtItemSum24.Tag = "9915";
            this.txtItemSum24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum24.TrimStart = true;
            this.txtItemSum24.UserCultureOverride = false;
            this.txtItemSum24.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(405, 127);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(29, 12);
            this.label52.TabIndex = 103;
            this.label52.Text = "数量";
            this.label52.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum25.CustomFormat = "#######0.00";
            this.txtItemSum25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum25.GapHeight = 0;
            this.txtItemSum25.Location = new System.Drawing.Point(271, 147);
            this.txtItemSum25.MaxLength = 12;
            this.txtItemSum25.Name = "txtItemSum25";
            this.txtItemSum25.NullText = "0";
            this.txtItemSum25.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum25.TabIndex = 102;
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
            // Rows 24 and 25 already use the full display-and-edit format setup, though their
            // column layout matches rows 20 to 23.
            this.txtItemCount25.CustomFormat = "######0";
            this.txtItemCount25.DataType = typeof(int);
            this.txtItemCount25.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount25.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.GapHeight = 0;
            this.txtItemCount25.Location = new System.Drawing.Point(442, 147);
            this.txtItemCount25.MaxLength = 12;
            this.txtItemCount25.Name = "txtItemCount25";
            this.txtItemCount25.NullText = "0";
            this.txtItemCount25.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount25.TabIndex = 106;
            this.txtItemCount25.Tag = "9916";
            this.txtItemCount25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount25.TrimStart = true;
            this.txtItemCount25.UserCultureOverride = false;
            this.txtItemCount25.Value = 0;
            this.txtItemCount25.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtItemCount24.CustomFormat = "######0";
            this.txtItemCount24.DataType = typeof(int);
            this.txtItemCount24.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount24.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtItemCount24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.GapHeight = 0;
            this.txtItemCount24.Location = new System.Drawing.Point(442, 123);
            this.txtItemCount24.MaxLength = 12;
            this.txtItemCount24.Name = "txtItemCount24";
            this.txtItemCount24.NullText = "0";
            this.txtItemCount24.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount24.TabIndex = 104;
            this.txtItemCount24.Tag = "9915";
            this.txtItemCount24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount24.TrimStart = true;
            this.txtItemCount24.UserCultureOverride = false;
            this.txtItemCount24.Value = 0;
            this.txtItemCount24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(405, 151);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(29, 12);
            this.label53.TabIndex = 105;
            this.label53.Text = "数量";
            this.label53.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Rows 20 to 23 use "#######0", one '#' more than the later rows, and set only the
            // control-level FormatType. Both patterns show an integer, for example 7 as "7". The
            // extra '#' changes no output, because '#' adds no padding.
            this.txtItemCount21.CustomFormat = "#######0";
            this.txtItemCount21.DataType = typeof(int);
            this.txtItemCount21.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount21.GapHeight = 0;
            this.txtItemCount21.Location = new System.Drawing.Point(442, 49);
            this.txtItemCount21.MaxLength = 12;
            this.txtItemCount21.Name = "txtItemCount21";
            this.txtItemCount21.NullText = "0";
            this.txtItemCount21.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount21.TabIndex = 91;
            this.txtItemCount21.Tag = "9912";
            this.txtItemCount21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount21.TrimStart = true;
            this.txtItemCount21.UserCultureOverride = false;
            this.txtItemCount21.Value = 0;
            this.txtItemCount21.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // The top amount box of the second layout, at y 26. Its row label, label41, ends at x
            // 130 + 131 = 261, 10 px before the box.
            this.txtItemSum20.CustomFormat = "#######0.00";
            this.txtItemSum20.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum20.GapHeight = 0;
            this.txtItemSum20.Location = new System.Drawing.Point(271, 26);
            this.txtItemSum20.MaxLength = 12;
            // txtItemSum20 is the only box in this method with MouseClickPassThrough and
            // NumericInputKeys set. The other amount boxes keep the control defaults for both.
            this.txtItemSum20.MouseClickPassThrough = true;
            this.txtItemSum20.Name = "txtItemSum20";
            this.txtItemSum20.NullText = "0";
            // NumericInputKeyFlags.All turns on every numeric input key option for this box only.
            // Behaviour here can therefore differ from its neighbours when the same keys are
            // pressed.
            this.txtItemSum20.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.All;
            this.txtItemSum20.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum20.TabIndex = 81;
            this.txtItemSum20.Tag = "9911";
            this.txtItemSum20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum20.TrimStart = true;
            this.txtItemSum20.UserCultureOverride = false;
            this.txtItemSum20.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum20.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Unlike the item labels, label41 and label42 carry no Tag, so the 9891 + item rule
            // does not link them to their boxes. Only the shared y position does.
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(130, 30);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(131, 12);
            this.label41.TabIndex = 80;
            // The caption reads "outpatient diagnosis and treatment fee, unit price below 2 yuan".
            // The row below, label42, covers 2 yuan and above, so between them the two rows split
            // the fee at 2.
            this.label41.Text = "单价低于2元门诊诊疗费";
            this.label41.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(106, 53);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(155, 12);
            this.label42.TabIndex = 82;
            // 106 + 155 = 261 puts this label's right edge at the same x as label41. Both leave 10
            // px before the amount boxes at x 271.
            this.label42.Text = "单价大于等于2元门诊诊疗费";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum22.CustomFormat = "#######0.00";
            this.txtItemSum22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum22.GapHeight = 0;
            this.txtItemSum22.Location = new System.Drawing.Point(271, 74);
            this.txtItemSum22.MaxLength = 12;
            this.txtItemSum22.Name = "txtItemSum22";
            this.txtItemSum22.NullText = "0";
            this.txtItemSum22.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum22.TabIndex = 85;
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
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(405, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(29, 12);
            this.label45.TabIndex = 88;
            this.label45.Text = "数量";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(405, 78);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(29, 12);
            this.label46.TabIndex = 92;
            this.label46.Text = "数量";
            this.label46.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum23.CustomFormat = "#######0.00";
            this.txtItemSum23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum23.GapHeight = 0;
            this.txtItemSum23.Location = new System.Drawing.Point(271, 98);
            this.txtItemSum23.MaxLength = 12;
            this.txtItemSum23.Name = "txtItemSum23";
            this.txtItemSum23.NullText = "0";
            this.txtItemSum23.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum23.TabIndex = 87;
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
            this.txtItemSum21.CustomFormat = "#######0.00";
            this.txtItemSum21.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum21.GapHeight = 0;
            this.txtItemSum21.Location = new System.Drawing.Point(271, 49);
            this.txtItemSum21.MaxLength = 12;
            this.txtItemSum21.Name = "txtItemSum21";
            this.txtItemSum21.NullText = "0";
            this.txtItemSum21.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum21.TabIndex = 83;
            this.txtItemSum21.Tag = "9912";
            this.txtItemSum21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum21.TrimStart = true;
            this.txtItemSum21.UserCultureOverride = false;
            this.txtItemSum21.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum21.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemSum21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // Quantity box for row 23 at y 98. It steps 24 px below row 22 at y 74, matching its
            // amount box txtItemSum23.
            this.txtItemCount23.CustomFormat = "#######0";
            this.txtItemCount23.DataType = typeof(int);
            this.txtItemCount23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.GapHeight = 0;
            this.txtItemCount23.Location = new System.Drawing.Point(442, 98);
            this.txtItemCount23.MaxLength = 12;
            this.txtItemCount23.Name = "txtItemCount23";
            this.txtItemCount23.NullText = "0";
            this.txtItemCount23.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount23.TabIndex = 95;
            this.txtItemCount23.Tag = "9914";
            this.txtItemCount23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount23.TrimStart = true;
            this.txtItemCount23.UserCultureOverride = false;
            this.txtItemCount23.Value = 0;
            this.txtItemCount23.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtItemCount20.CustomFormat = "#######0";
            this.txtItemCount20.DataType = typeof(int);
            this.txtItemCount20.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount20.GapHeight = 0;
            this.txtItemCount20.Location = new System.Drawing.Point(442, 26);
            this.txtItemCount20.MaxLength = 12;
            this.txtItemCount20.Name = "txtItemCount20";
            this.txtItemCount20.NullText = "0";
            this.txtItemCount20.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount20.TabIndex = 89;
            this.txtItemCount20.Tag = "9911";
            this.txtItemCount20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount20.TrimStart = true;
            this.txtItemCount20.UserCultureOverride = false;
            this.txtItemCount20.Value = 0;
            this.txtItemCount20.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtItemCount22.CustomFormat = "#######0";
            this.txtItemCount22.DataType = typeof(int);
            this.txtItemCount22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.GapHeight = 0;
            this.txtItemCount22.Location = new System.Drawing.Point(442, 74);
            this.txtItemCount22.MaxLength = 12;
            this.txtItemCount22.Name = "txtItemCount22";
            this.txtItemCount22.NullText = "0";
            this.txtItemCount22.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount22.TabIndex = 93;
            this.txtItemCount22.Tag = "9913";
            this.txtItemCount22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount22.TrimStart = true;
            this.txtItemCount22.UserCultureOverride = false;
            this.txtItemCount22.Value = 0;
            this.txtItemCount22.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtItemCount22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(405, 102);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(29, 12);
            this.label47.TabIndex = 94;
            this.label47.Text = "数量";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(405, 53);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(29, 12);
            this.label48.TabIndex = 90;
            this.label48.Text = "数量";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Controls.Add order sets the z-order. The first child added, groupboxperpay, is drawn
            // in front of those added after it, which matters only where children overlap.
            this.tabPagePerPay.Controls.Add(this.groupboxperpay);
            this.tabPagePerPay.Controls.Add(this.cmdEditPerPay);
            this.tabPagePerPay.Controls.Add(this.cmdNewPerPay);
            this.tabPagePerPay.Controls.Add(this.txtFeeSumAllPerPay);
            this.tabPagePerPay.Controls.Add(this.label59);
            this.tabPagePerPay.Controls.Add(this.grpPerPayInfo);
            this.tabPagePerPay.Controls.Add(this.cmdDeletePerPay);
            this.tabPagePerPay.Controls.Add(this.btnSavePerPay);
            this.tabPagePerPay.Controls.Add(this.txtBillCountSumPerPay);
            this.tabPagePerPay.Controls.Add(this.label58);
            this.tabPagePerPay.Controls.Add(this.label57);
            this.tabPagePerPay.Controls.Add(this.txtFeeSumPerPay);
            // A TabControl sizes and places its pages itself. This Location and Size match what it
            // assigns and are not a layout input to change.
            this.tabPagePerPay.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerPay.Name = "tabPagePerPay";
            this.tabPagePerPay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerPay.Size = new System.Drawing.Size(575, 219);
            this.tabPagePerPay.TabIndex = 2;
            this.tabPagePerPay.Text = "个人账户支付费用";
            this.tabPagePerPay.UseVisualStyleBackColor = true;
            // The grid is the only child of this group box, so docking it to Fill makes it take
            // the group's whole client area.
            this.groupboxperpay.Controls.Add(this.grdPerPay);
            this.groupboxperpay.Location = new System.Drawing.Point(3, 3);
            this.groupboxperpay.Name = "groupboxperpay";
            this.groupboxperpay.Size = new System.Drawing.Size(500, 113);
            this.groupboxperpay.TabIndex = 101;
            this.groupboxperpay.TabStop = false;
            this.groupboxperpay.Text = "个人账户支付信息";
            // Column captions, widths and types come from the resource string
            // "grdPerPay.ColumnInfo". Columns are changed by editing that resource entry, not in
            // code here.
            this.grdPerPay.ColumnInfo = resources.GetString("grdPerPay.ColumnInfo");
            // With Dock Fill the grid takes the group's client area, so the Location and Size
            // below only record what docking produces. In the 500 by 113 group that is (3,17) and
            // 494 by 93.
            this.grdPerPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPerPay.Location = new System.Drawing.Point(3, 17);
            this.grdPerPay.Name = "grdPerPay";
            // Rows.Count counts fixed rows too. With the usual single fixed header row, a count of
            // 1 starts the grid with headers and no data rows.
            this.grdPerPay.Rows.Count = 1;
            this.grdPerPay.Rows.DefaultSize = 18;
            // ListBox selection picks whole rows, and Ctrl or Shift clicks add rows to the
            // selection. Code reading the selection can therefore meet more than one row.
            this.grdPerPay.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPerPay.Size = new System.Drawing.Size(494, 93);
            this.grdPerPay.TabIndex = 1;
            // SelChange fires whenever the selected range moves, including moves made from code.
            // CellChanged fires when a cell's data changes, so filling the grid raises it once per
            // written cell.
            this.grdPerPay.SelChange += new System.EventHandler(this.grdPerPay_SelChange);
            this.grdPerPay.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdPerPay_CellChanged);
            // Anchoring to Bottom and Right keeps the button at a fixed distance from the page's
            // lower-right corner when the tab page is resized. The New, Edit, Delete and Save
            // buttons move together that way.
            this.cmdEditPerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditPerPay.Location = new System.Drawing.Point(316, 214);
            this.cmdEditPerPay.Name = "cmdEditPerPay";
            this.cmdEditPerPay.Size = new System.Drawing.Size(57, 27);
            this.cmdEditPerPay.TabIndex = 100;
            // Both New and Edit carry Tag "1". Nothing in this method reads it.
            this.cmdEditPerPay.Tag = "1";
            this.cmdEditPerPay.Text = "编辑";
            this.cmdEditPerPay.Click += new System.EventHandler(this.cmdEditPerPay_Click);
            this.cmdNewPerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNewPerPay.Location = new System.Drawing.Point(253, 214);
            this.cmdNewPerPay.Name = "cmdNewPerPay";
            this.cmdNewPerPay.Size = new System.Drawing.Size(57, 27);
            this.cmdNewPerPay.TabIndex = 99;
            this.cmdNewPerPay.Tag = "1";
            this.cmdNewPerPay.Text = "新增";
            this.cmdNewPerPay.Click += new System.EventHandler(this.cmdNewPerPay_Click);
            // The box shows a computed figure. Enabled false plus ReadOnly true means the user can
            // neither focus it nor type into it, so its value changes only when code sets it.
            this.txtFeeSumAllPerPay.CustomFormat = "######0";
            // EditFormat is set to Currency, but because the box is disabled the user never
            // reaches edit mode. The value is shown using the control's own format.
            this.txtFeeSumAllPerPay.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.txtFeeSumAllPerPay.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
            this.txtFeeSumAllPerPay.Enabled = false;
            this.txtFeeSumAllPerPay.GapHeight = 0;
            this.txtFeeSumAllPerPay.Location = new System.Drawing.Point(183, 122);
            this.txtFeeSumAllPerPay.MaxLength = 12;
            this.txtFeeSumAllPerPay.Name = "txtFeeSumAllPerPay";
            this.txtFeeSumAllPerPay.NullText = "0";
            this.txtFeeSumAllPerPay.ReadOnly = true;
            this.txtFeeSumAllPerPay.Size = new System.Drawing.Size(98, 21);
            this.txtFeeSumAllPerPay.TabIndex = 98;
            // Tag null leaves this box without a Tag, unlike the item boxes and the TRANS_ boxes
            // in the detail group.
            this.txtFeeSumAllPerPay.Tag = null;
            this.txtFeeSumAllPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSumAllPerPay.TrimStart = true;
            this.txtFeeSumAllPerPay.UserCultureOverride = false;
            this.txtFeeSumAllPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // VisibleButtons None hides the drop-down button that every editable box here shows,
            // matching the box's read-only role.
            this.txtFeeSumAllPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // The "单据张数" caption sits at y 125, on the same line as the box at x 183, y 122. Each
            // caption is placed by its own coordinates, not tied to a box.
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(5, 125);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 97;
            this.label59.Text = "单据张数";
            this.label59.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Children of grpPerPayInfo use coordinates relative to the group box, not the tab
            // page. So the amount box at (113, 70) lies 113 px from the group's left edge.
            this.grpPerPayInfo.Controls.Add(this.label56);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_PERPAYAMNTPerPay);
            this.grpPerPayInfo.Controls.Add(this.label55);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_FEEAMNTPerPay);
            this.grpPerPayInfo.Controls.Add(this.label54);
            this.grpPerPayInfo.Controls.Add(this.txtTRANS_FEECODEPerPay);
            // The detail group starts at y 149, below the grid group (3 + 113 = 116) and the total
            // row at y 122, so they do not overlap on the page.
            this.grpPerPayInfo.Location = new System.Drawing.Point(5, 149);
            this.grpPerPayInfo.Name = "grpPerPayInfo";
            this.grpPerPayInfo.Size = new System.Drawing.Size(239, 102);
            this.grpPerPayInfo.TabIndex = 96;
            this.grpPerPayInfo.TabStop = false;
            this.grpPerPayInfo.Text = "个人账户支付单据信息";
            // Caption for the personal-account payment amount box. It ends at x 6 + 101 = 107, and
            // label55 ends there too (42 + 65 = 107), which leaves a 6 px gap before the boxes at
            // x 113.
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 73);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 12);
            this.label56.TabIndex = 80;
            this.label56.Text = "个人账户支付金额";
            this.label56.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // Same two-decimal format as the item amount boxes, so 150 is shown as "150.00".
            this.txtTRANS_PERPAYAMNTPerPay.CustomFormat = "#######0.00";
            this.txtTRANS_PERPAYAMNTPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTRANS_PERPAYAMNTPerPay.GapHeight = 0;
            this.txtTRANS_PERPAYAMNTPerPay.Location = new System.Drawing.Point(113, 70);
            this.txtTRANS_PERPAYAMNTPerPay.MaxLength = 12;
            this.txtTRANS_PERPAYAMNTPerPay.Name = "txtTRANS_PERPAYAMNTPerPay";
            this.txtTRANS_PERPAYAMNTPerPay.NullText = "0";
            this.txtTRANS_PERPAYAMNTPerPay.Size = new System.Drawing.Size(109, 21);
            this.txtTRANS_PERPAYAMNTPerPay.TabIndex = 81;
            // Unlike the numeric item Tags, the Tag here is a word that repeats the middle of the
            // control's name, "TRANS_PERPAYAMNT". Renaming the control does not change it.
            this.txtTRANS_PERPAYAMNTPerPay.Tag = "TRANS_PERPAYAMNT";
            this.txtTRANS_PERPAYAMNTPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTRANS_PERPAYAMNTPerPay.TrimStart = true;
            this.txtTRANS_PERPAYAMNTPerPay.UserCultureOverride = false;
            this.txtTRANS_PERPAYAMNTPerPay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTRANS_PERPAYAMNTPerPay.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // label55 sits at y 45 against the total-amount box at y 42. The same 3 px text offset
            // is used for label56 (73) against its box (70).
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(42, 45);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(65, 12);
            this.label55.TabIndex = 78;
            this.label55.Text = "单据总金额";
            this.label55.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // The bill total box uses the same "#######0.00" format as the payment amount box
            // below it, so the two amounts are shown to the same two decimals.
            this.txtTRANS_FEEAMNTPerPay.CustomFormat = "#######0.00";
            this.txtTRANS_FEEAMNTPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTRANS_FEEAMNTPerPay.GapHeight = 0;
            this.txtTRANS_FEEAMNTPerPay.Location = new System.Drawing.Point(113, 42);
            // The 12-character limit covers the longest signed amount the format produces. For
            // example, "-12345678.90" is exactly 12 characters.
            this.txtTRANS_FEEAMNTPerPay.MaxLength = 12;
        }
    }
}
