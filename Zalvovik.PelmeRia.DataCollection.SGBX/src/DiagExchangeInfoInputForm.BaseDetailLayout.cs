/*
 * Lays out the fee-entry area of the diagnosis exchange input form. It covers the two read-only
 * total boxes, the 费用录入 group, the tab control and its pages, the labelled amount boxes of the
 * 门诊费用明细 page, and the amount/count rows of the 诊疗费用或医事服务费 page with the panel holding its further
 * numbered rows. It only sets properties and parent links on fields of the partial class, so those
 * fields must already exist when it runs. Labels and boxes are paired by coordinates, not by their
 * numeric suffixes, and keyboard order comes from TabIndex, so moving a box means changing both
 * Location and TabIndex.
 */
namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class DiagExchangeInfoInputForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeBaseDetailLayout()
        {
            // 
            // txtFeeSum
            // 
            this.txtFeeSum.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            // txtFeeSum starts at decimal zero: the four-int array is a decimal's bit layout, and
            // all zeros gives 0 with no scale. It shows no buttons, while the editable amount
            // boxes below use a different VisibleButtons value.
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            // label38 at x=3 with width 89 ends at x=92, the same right edge as label37
            // (15+77=92), so the two total captions line up on the right, one above the other.
            this.label38.Location = new System.Drawing.Point(3, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0";
            this.txtBillCountSum.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtBillCountSum.GapHeight = 0;
            // The count total sits at x=95, 3 px right of the shared label edge at 92, on the row
            // of label37 (y 10 against 7).
            this.txtBillCountSum.Location = new System.Drawing.Point(95, 7);
            this.txtBillCountSum.MaxLength = 12;
            this.txtBillCountSum.Name = "txtBillCountSum";
            // An empty value shows the text 0 instead of a blank. Every input in this method uses
            // the same NullText.
            this.txtBillCountSum.NullText = "0";
            // The bill count total cannot be typed into, so its value has to come from code.
            this.txtBillCountSum.ReadOnly = true;
            this.txtBillCountSum.Size = new System.Drawing.Size(98, 21);
            this.txtBillCountSum.TabIndex = 5;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSum.TrimStart = true;
            this.txtBillCountSum.UserCultureOverride = false;
            // The value is set as a decimal zero even though CustomFormat "######0" shows it
            // without decimals: 12 shows as "12" and zero as "0".
            this.txtBillCountSum.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtBillCountSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            // label37 (单据张数合计) labels txtBillCountSum, placed at y 10, 3 px below the box's y 7,
            // so the text lines up with the box text.
            this.label37.Location = new System.Drawing.Point(15, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 2;
            this.label37.Text = "单据张数合计";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.tabFeeDetail);
            this.grpInput.Controls.Add(this.panel2);
            // With Dock Fill the group takes whatever area its parent leaves after other docked
            // controls. The Location and Size below are only starting values that docking
            // replaces.
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 236);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(613, 342);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // tabFeeDetail
            // 
            this.tabFeeDetail.Controls.Add(this.tabPageBaseDetail);
            this.tabFeeDetail.Controls.Add(this.tabPageOtherDetail);
            this.tabFeeDetail.Controls.Add(this.tabPagePerPay);
            // The tab control fills the group's client area. Its starting point (3,17) sits inside
            // the group's border below the caption.
            this.tabFeeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFeeDetail.Location = new System.Drawing.Point(3, 17);
            this.tabFeeDetail.Name = "tabFeeDetail";
            this.tabFeeDetail.SelectedIndex = 0;
            this.tabFeeDetail.Size = new System.Drawing.Size(607, 288);
            this.tabFeeDetail.TabIndex = 0;
            // 
            // tabPageBaseDetail
            // 
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum18);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum19);
            this.tabPageBaseDetail.Controls.Add(this.label10);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum5);
            this.tabPageBaseDetail.Controls.Add(this.label11);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum17);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum6);
            this.tabPageBaseDetail.Controls.Add(this.label9);
            this.tabPageBaseDetail.Controls.Add(this.label12);
            this.tabPageBaseDetail.Controls.Add(this.label22);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum3);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum16);
            this.tabPageBaseDetail.Controls.Add(this.label13);
            this.tabPageBaseDetail.Controls.Add(this.label23);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum7);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum15);
            this.tabPageBaseDetail.Controls.Add(this.label14);
            this.tabPageBaseDetail.Controls.Add(this.label24);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum4);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum14);
            this.tabPageBaseDetail.Controls.Add(this.label15);
            this.tabPageBaseDetail.Controls.Add(this.label25);
            this.tabPageBaseDetail.Controls.Add(this.label16);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum13);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum2);
            this.tabPageBaseDetail.Controls.Add(this.label26);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum8);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum12);
            this.tabPageBaseDetail.Controls.Add(this.label18);
            this.tabPageBaseDetail.Controls.Add(this.label27);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum9);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum11);
            this.tabPageBaseDetail.Controls.Add(this.label20);
            this.tabPageBaseDetail.Controls.Add(this.label29);
            this.tabPageBaseDetail.Controls.Add(this.label19);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum10);
            this.tabPageBaseDetail.Controls.Add(this.label30);
            // Page geometry fits the tab control exactly: x 4 + width 599 + 4 = 607, and y 22 +
            // height 262 + 4 = 288, the tab control's size.
            this.tabPageBaseDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageBaseDetail.Name = "tabPageBaseDetail";
            this.tabPageBaseDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBaseDetail.Size = new System.Drawing.Size(599, 262);
            this.tabPageBaseDetail.TabIndex = 0;
            this.tabPageBaseDetail.Text = "门诊费用明细";
            this.tabPageBaseDetail.UseVisualStyleBackColor = true;
            // 
            // txtItemSum18
            // 
            this.txtItemSum18.CustomFormat = "#######0.00";
            this.txtItemSum18.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum18.GapHeight = 0;
            // Right column at x=340, second row (y 42). It pairs with label19 材料费 at y 46, not
            // with a label numbered 18.
            this.txtItemSum18.Location = new System.Drawing.Point(340, 42);
            this.txtItemSum18.MaxLength = 12;
            this.txtItemSum18.Name = "txtItemSum18";
            this.txtItemSum18.NullText = "0";
            this.txtItemSum18.Size = new System.Drawing.Size(156, 21);
            // TabIndex 59 makes this the second stop in the right column. The right column runs
            // 57, 59, …, 75 from top to bottom after the left column's 39 to 55, and labels take
            // the even numbers in between.
            this.txtItemSum18.TabIndex = 59;
            this.txtItemSum18.Tag = "9990";
            this.txtItemSum18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum18.TrimStart = true;
            this.txtItemSum18.UserCultureOverride = false;
            this.txtItemSum18.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            // The editable amount boxes on this page all use this same VisibleButtons value. The
            // total boxes above use None instead.
            this.txtItemSum18.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum
            // 
            this.txtItemSum.CustomFormat = "#######0.00";
            this.txtItemSum.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum.GapHeight = 0;
            // Top-left box (110,18), paired with label9 西药 whose right edge is 75+29=104, leaving
            // a 6 px gap.
            this.txtItemSum.Location = new System.Drawing.Point(110, 18);
            this.txtItemSum.MaxLength = 12;
            // Only the first box of each page sets MouseClickPassThrough and NumericInputKeys
            // (this one, and txtItemSum20 on the second page). The others keep the control
            // defaults.
            this.txtItemSum.MouseClickPassThrough = true;
            this.txtItemSum.Name = "txtItemSum";
            this.txtItemSum.NullText = "0";
            this.txtItemSum.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(255));
            this.txtItemSum.Size = new System.Drawing.Size(156, 21);
            // TabIndex 39 is the first stop of this page. The left column then goes 41, 43, … by y
            // position down to 55 at y=210.
            this.txtItemSum.TabIndex = 39;
            this.txtItemSum.Tag = "0100";
            this.txtItemSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum.TrimStart = true;
            this.txtItemSum.UserCultureOverride = false;
            this.txtItemSum.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum19
            // 
            this.txtItemSum19.CustomFormat = "#######0.00";
            this.txtItemSum19.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum19.GapHeight = 0;
            // Bottom of the right column (y 234), paired with label20 其他. TabIndex 75 makes it the
            // last stop on the page.
            this.txtItemSum19.Location = new System.Drawing.Point(340, 234);
            this.txtItemSum19.MaxLength = 12;
            this.txtItemSum19.Name = "txtItemSum19";
            this.txtItemSum19.NullText = "0";
            this.txtItemSum19.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum19.TabIndex = 75;
            this.txtItemSum19.Tag = "9900";
            this.txtItemSum19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum19.TrimStart = true;
            this.txtItemSum19.UserCultureOverride = false;
            this.txtItemSum19.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum19.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            // label10 护理费 at y 190 labels txtItemSum16 at y 186. Each label sits 3–4 px below its
            // box so the text baselines meet.
            this.label10.Location = new System.Drawing.Point(293, 190);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 70;
            this.label10.Text = "护理费";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum5
            // 
            this.txtItemSum5.CustomFormat = "#######0.00";
            this.txtItemSum5.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum5.GapHeight = 0;
            // txtItemSum5 at (110,162) is the box next to label25 CT, so the suffix 5 does not
            // follow the on-screen order.
            this.txtItemSum5.Location = new System.Drawing.Point(110, 162);
            this.txtItemSum5.MaxLength = 12;
            this.txtItemSum5.Name = "txtItemSum5";
            this.txtItemSum5.NullText = "0";
            this.txtItemSum5.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum5.TabIndex = 51;
            this.txtItemSum5.Tag = "0724";
            this.txtItemSum5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum5.TrimStart = true;
            this.txtItemSum5.UserCultureOverride = false;
            this.txtItemSum5.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum5.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            // label11 床位费 at y 166 labels txtItemSum15 at y 162 in the right column.
            this.label11.Location = new System.Drawing.Point(293, 166);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 68;
            this.label11.Text = "床位费";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum17
            // 
            this.txtItemSum17.CustomFormat = "#######0.00";
            this.txtItemSum17.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum17.GapHeight = 0;
            // txtItemSum17 at (340,210) is the box next to label18 建床费 at y 214.
            this.txtItemSum17.Location = new System.Drawing.Point(340, 210);
            this.txtItemSum17.MaxLength = 12;
            this.txtItemSum17.Name = "txtItemSum17";
            this.txtItemSum17.NullText = "0";
            this.txtItemSum17.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum17.TabIndex = 73;
            this.txtItemSum17.Tag = "0509";
            this.txtItemSum17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum17.TrimStart = true;
            this.txtItemSum17.UserCultureOverride = false;
            this.txtItemSum17.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum17.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum6
            // 
            this.txtItemSum6.CustomFormat = "#######0.00";
            this.txtItemSum6.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum6.GapHeight = 0;
            // txtItemSum6 at (110,186) pairs with label26 核磁 at y 189. TabIndex 53 puts it
            // second-to-last in the left column.
            this.txtItemSum6.Location = new System.Drawing.Point(110, 186);
            this.txtItemSum6.MaxLength = 12;
            this.txtItemSum6.Name = "txtItemSum6";
            this.txtItemSum6.NullText = "0";
            this.txtItemSum6.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum6.TabIndex = 53;
            this.txtItemSum6.Tag = "0725";
            this.txtItemSum6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum6.TrimStart = true;
            this.txtItemSum6.UserCultureOverride = false;
            this.txtItemSum6.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum6.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            // Two-character labels start at x=75 with width 29 and three-character ones at x=63
            // with width 41, so every left-column label ends at x=104.
            this.label9.Location = new System.Drawing.Point(75, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 38;
            this.label9.Text = "西药";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            // label12 观察费 at y 142 labels txtItemSum14 at y 138.
            this.label12.Location = new System.Drawing.Point(293, 142);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 66;
            this.label12.Text = "观察费";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            // label22 中成药 (63+41=104) labels txtItemSum2 at y 42.
            this.label22.Location = new System.Drawing.Point(63, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 40;
            this.label22.Text = "中成药";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum3
            // 
            this.txtItemSum3.CustomFormat = "#######0.00";
            this.txtItemSum3.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum3.GapHeight = 0;
            // txtItemSum3 at (110,66) is the box next to label23 中草药 at y 69. TabIndex 43 makes it
            // third in the left column.
            this.txtItemSum3.Location = new System.Drawing.Point(110, 66);
            this.txtItemSum3.MaxLength = 12;
            this.txtItemSum3.Name = "txtItemSum3";
            this.txtItemSum3.NullText = "0";
            this.txtItemSum3.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum3.TabIndex = 43;
            this.txtItemSum3.Tag = "0300";
            this.txtItemSum3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum3.TrimStart = true;
            this.txtItemSum3.UserCultureOverride = false;
            this.txtItemSum3.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum3.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum16
            // 
            this.txtItemSum16.CustomFormat = "#######0.00";
            this.txtItemSum16.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum16.GapHeight = 0;
            // txtItemSum16 at (340,186) is the 护理费 box. TabIndex 71 comes three stops before the
            // end of the page.
            this.txtItemSum16.Location = new System.Drawing.Point(340, 186);
            this.txtItemSum16.MaxLength = 12;
            this.txtItemSum16.Name = "txtItemSum16";
            this.txtItemSum16.NullText = "0";
            this.txtItemSum16.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum16.TabIndex = 71;
            this.txtItemSum16.Tag = "1100";
            this.txtItemSum16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum16.TrimStart = true;
            this.txtItemSum16.UserCultureOverride = false;
            this.txtItemSum16.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum16.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            // label13 化验费 at y 93 labels txtItemSum13 at y 90, the fourth row, even though that
            // box's suffix is 13.
            this.label13.Location = new System.Drawing.Point(63, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 44;
            this.label13.Text = "化验费";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(63, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 42;
            this.label23.Text = "中草药";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum7
            // 
            this.txtItemSum7.CustomFormat = "#######0.00";
            this.txtItemSum7.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum7.GapHeight = 0;
            // txtItemSum7 at (110,114) is the 放射 box (label27 at y 117). TabIndex 47 makes it
            // fifth in the left column.
            this.txtItemSum7.Location = new System.Drawing.Point(110, 114);
            this.txtItemSum7.MaxLength = 12;
            this.txtItemSum7.Name = "txtItemSum7";
            this.txtItemSum7.NullText = "0";
            this.txtItemSum7.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum7.TabIndex = 47;
            this.txtItemSum7.Tag = "0720";
            this.txtItemSum7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum7.TrimStart = true;
            this.txtItemSum7.UserCultureOverride = false;
            this.txtItemSum7.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum7.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum15
            // 
            this.txtItemSum15.CustomFormat = "#######0.00";
            this.txtItemSum15.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum15.GapHeight = 0;
            // txtItemSum15 at (340,162) is the 床位费 box. TabIndex 69 falls between 观察费 (67) and 护理费
            // (71).
            this.txtItemSum15.Location = new System.Drawing.Point(340, 162);
            this.txtItemSum15.MaxLength = 12;
            this.txtItemSum15.Name = "txtItemSum15";
            this.txtItemSum15.NullText = "0";
            this.txtItemSum15.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum15.TabIndex = 69;
            this.txtItemSum15.Tag = "0500";
            this.txtItemSum15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum15.TrimStart = true;
            this.txtItemSum15.UserCultureOverride = false;
            this.txtItemSum15.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum15.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            // Right-column labels end at x=334 (293+41 here), 6 px before the boxes at x=340, the
            // same gap as in the left column.
            this.label14.Location = new System.Drawing.Point(293, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 56;
            this.label14.Text = "治疗费";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            // label24 检查费 at y 213 labels txtItemSum4 at y 210, the bottom row of the left column.
            this.label24.Location = new System.Drawing.Point(63, 213);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 54;
            this.label24.Text = "检查费";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum4
            // 
            this.txtItemSum4.CustomFormat = "#######0.00";
            this.txtItemSum4.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum4.GapHeight = 0;
            // Last box of the left column. TabIndex 55 hands focus to the top of the right column
            // (57) next.
            this.txtItemSum4.Location = new System.Drawing.Point(110, 210);
            this.txtItemSum4.MaxLength = 12;
            this.txtItemSum4.Name = "txtItemSum4";
            this.txtItemSum4.NullText = "0";
            this.txtItemSum4.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum4.TabIndex = 55;
            this.txtItemSum4.Tag = "0710";
            this.txtItemSum4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum4.TrimStart = true;
            this.txtItemSum4.UserCultureOverride = false;
            this.txtItemSum4.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum4.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum14
            // 
            this.txtItemSum14.CustomFormat = "#######0.00";
            this.txtItemSum14.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum14.GapHeight = 0;
            // txtItemSum14 at (340,138) is the 观察费 box. TabIndex 67 follows 输血费 (65).
            this.txtItemSum14.Location = new System.Drawing.Point(340, 138);
            this.txtItemSum14.MaxLength = 12;
            this.txtItemSum14.Name = "txtItemSum14";
            this.txtItemSum14.NullText = "0";
            this.txtItemSum14.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum14.TabIndex = 67;
            this.txtItemSum14.Tag = "0600";
            this.txtItemSum14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum14.TrimStart = true;
            this.txtItemSum14.UserCultureOverride = false;
            this.txtItemSum14.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum14.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            // label15 手术费 at y 70 labels txtItemSum11 at y 66.
            this.label15.Location = new System.Drawing.Point(293, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 60;
            this.label15.Text = "手术费";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            // label25 CT is 17 wide and starts at x=87, so it too ends at x=104.
            this.label25.Location = new System.Drawing.Point(87, 163);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 50;
            this.label25.Text = "CT";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            // label16 Ｂ超 at y 141 labels txtItemSum10 at y 138.
            this.label16.Location = new System.Drawing.Point(75, 141);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 48;
            this.label16.Text = "Ｂ超";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum13
            // 
            this.txtItemSum13.CustomFormat = "#######0.00";
            this.txtItemSum13.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum13.GapHeight = 0;
            // txtItemSum13 at (110,90), the 化验费 box. TabIndex 45 makes it the fourth stop.
            this.txtItemSum13.Location = new System.Drawing.Point(110, 90);
            this.txtItemSum13.MaxLength = 12;
            this.txtItemSum13.Name = "txtItemSum13";
            this.txtItemSum13.NullText = "0";
            this.txtItemSum13.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum13.TabIndex = 45;
            this.txtItemSum13.Tag = "1000";
            this.txtItemSum13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum13.TrimStart = true;
            this.txtItemSum13.UserCultureOverride = false;
            this.txtItemSum13.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum13.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum2
            // 
            this.txtItemSum2.CustomFormat = "#######0.00";
            this.txtItemSum2.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum2.GapHeight = 0;
            // txtItemSum2 at (110,42), the 中成药 box. TabIndex 41 makes it the second stop after
            // txtItemSum.
            this.txtItemSum2.Location = new System.Drawing.Point(110, 42);
            this.txtItemSum2.MaxLength = 12;
            this.txtItemSum2.Name = "txtItemSum2";
            this.txtItemSum2.NullText = "0";
            this.txtItemSum2.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum2.TabIndex = 41;
            this.txtItemSum2.Tag = "0200";
            this.txtItemSum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum2.TrimStart = true;
            this.txtItemSum2.UserCultureOverride = false;
            this.txtItemSum2.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum2.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            // label26 核磁 (75+29=104) labels txtItemSum6 at y 186.
            this.label26.Location = new System.Drawing.Point(75, 189);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 52;
            this.label26.Text = "核磁";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum8
            // 
            this.txtItemSum8.CustomFormat = "#######0.00";
            this.txtItemSum8.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum8.GapHeight = 0;
            // txtItemSum8 at (340,90) is the 输氧费 box. TabIndex 63 makes it fourth in the right
            // column.
            this.txtItemSum8.Location = new System.Drawing.Point(340, 90);
            this.txtItemSum8.MaxLength = 12;
            this.txtItemSum8.Name = "txtItemSum8";
            this.txtItemSum8.NullText = "0";
            this.txtItemSum8.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum8.TabIndex = 63;
            this.txtItemSum8.Tag = "0816";
            this.txtItemSum8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum8.TrimStart = true;
            this.txtItemSum8.UserCultureOverride = false;
            this.txtItemSum8.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum8.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum12
            // 
            this.txtItemSum12.CustomFormat = "#######0.00";
            this.txtItemSum12.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum12.GapHeight = 0;
            // Top of the right column (340,18), paired with label14 治疗费. TabIndex 57 comes right
            // after the left column's last stop.
            this.txtItemSum12.Location = new System.Drawing.Point(340, 18);
            this.txtItemSum12.MaxLength = 12;
            this.txtItemSum12.Name = "txtItemSum12";
            this.txtItemSum12.NullText = "0";
            this.txtItemSum12.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum12.TabIndex = 57;
            this.txtItemSum12.Tag = "0800";
            this.txtItemSum12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum12.TrimStart = true;
            this.txtItemSum12.UserCultureOverride = false;
            this.txtItemSum12.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum12.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            // label18 建床费 at y 214 labels txtItemSum17 at y 210.
            this.label18.Location = new System.Drawing.Point(293, 214);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 72;
            this.label18.Text = "建床费";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            // label27 放射 at y 117 labels txtItemSum7 at y 114.
            this.label27.Location = new System.Drawing.Point(75, 117);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 12);
            this.label27.TabIndex = 46;
            this.label27.Text = "放射";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum9
            // 
            this.txtItemSum9.CustomFormat = "#######0.00";
            this.txtItemSum9.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum9.GapHeight = 0;
            // txtItemSum9 at (340,114) is the 输血费 box (label30 at y 118). TabIndex 65.
            this.txtItemSum9.Location = new System.Drawing.Point(340, 114);
            this.txtItemSum9.MaxLength = 12;
            this.txtItemSum9.Name = "txtItemSum9";
            this.txtItemSum9.NullText = "0";
            this.txtItemSum9.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum9.TabIndex = 65;
            this.txtItemSum9.Tag = "0815";
            this.txtItemSum9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum9.TrimStart = true;
            this.txtItemSum9.UserCultureOverride = false;
            this.txtItemSum9.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum9.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // txtItemSum11
            // 
            this.txtItemSum11.CustomFormat = "#######0.00";
            this.txtItemSum11.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum11.GapHeight = 0;
            // txtItemSum11 at (340,66) is the 手术费 box. TabIndex 61 is the third right-column stop.
            this.txtItemSum11.Location = new System.Drawing.Point(340, 66);
            this.txtItemSum11.MaxLength = 12;
            this.txtItemSum11.Name = "txtItemSum11";
            this.txtItemSum11.NullText = "0";
            this.txtItemSum11.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum11.TabIndex = 61;
            this.txtItemSum11.Tag = "0900";
            this.txtItemSum11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum11.TrimStart = true;
            this.txtItemSum11.UserCultureOverride = false;
            this.txtItemSum11.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum11.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            // label20 其他 has two characters, so it starts at x=305 (305+29=334) to keep the right
            // column's shared label edge.
            this.label20.Location = new System.Drawing.Point(305, 238);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 74;
            this.label20.Text = "其他";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            // label29 输氧费 at y 94 labels txtItemSum8 at y 90.
            this.label29.Location = new System.Drawing.Point(293, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 62;
            this.label29.Text = "输氧费";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            // label19 材料费 at y 46 labels txtItemSum18 at y 42.
            this.label19.Location = new System.Drawing.Point(293, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 58;
            this.label19.Text = "材料费";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum10
            // 
            this.txtItemSum10.CustomFormat = "#######0.00";
            this.txtItemSum10.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum10.GapHeight = 0;
            // txtItemSum10 at (110,138) is the Ｂ超 box. TabIndex 49 makes it sixth in the left
            // column.
            this.txtItemSum10.Location = new System.Drawing.Point(110, 138);
            this.txtItemSum10.MaxLength = 12;
            this.txtItemSum10.Name = "txtItemSum10";
            this.txtItemSum10.NullText = "0";
            this.txtItemSum10.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum10.TabIndex = 49;
            this.txtItemSum10.Tag = "0731";
            this.txtItemSum10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum10.TrimStart = true;
            this.txtItemSum10.UserCultureOverride = false;
            this.txtItemSum10.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum10.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            // label30 输血费 at y 118 labels txtItemSum9 at y 114.
            this.label30.Location = new System.Drawing.Point(293, 118);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 64;
            this.label30.Text = "输血费";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tabPageOtherDetail
            // 
            this.tabPageOtherDetail.AutoScroll = true;
            // Rows 20 and 21 sit directly on the page, and all further rows live inside
            // panelYSFWF. Add order only sets z-order.
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount21);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum20);
            this.tabPageOtherDetail.Controls.Add(this.lblItem20);
            this.tabPageOtherDetail.Controls.Add(this.lblItem21);
            this.tabPageOtherDetail.Controls.Add(this.label45);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum21);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount20);
            this.tabPageOtherDetail.Controls.Add(this.label48);
            this.tabPageOtherDetail.Controls.Add(this.panelYSFWF);
            // Same geometry as the first page, so both pages fill the tab control the same way.
            this.tabPageOtherDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherDetail.Name = "tabPageOtherDetail";
            this.tabPageOtherDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherDetail.Size = new System.Drawing.Size(599, 262);
            this.tabPageOtherDetail.TabIndex = 1;
            this.tabPageOtherDetail.Text = "诊疗费用或医事服务费";
            this.tabPageOtherDetail.UseVisualStyleBackColor = true;
            // 
            // txtItemCount21
            // 
            this.txtItemCount21.CustomFormat = "######0";
            this.txtItemCount21.DataType = typeof(int);
            this.txtItemCount21.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount21.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount21.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount21.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount21.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount21.GapHeight = 0;
            // Count column at x=459 on the second row (y 55), to the right of label48 数量.
            this.txtItemCount21.Location = new System.Drawing.Point(459, 55);
            this.txtItemCount21.MaxLength = 12;
            this.txtItemCount21.Name = "txtItemCount21";
            this.txtItemCount21.NullText = "0";
            this.txtItemCount21.Size = new System.Drawing.Size(82, 21);
            // Tab order on this page runs row by row: label, amount, 数量 label, count. Row 20 takes
            // 0 to 3 and row 21 takes 4 to 7, so this count box is stop 7.
            this.txtItemCount21.TabIndex = 7;
            this.txtItemCount21.Tag = "9912";
            this.txtItemCount21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount21.TrimStart = true;
            this.txtItemCount21.UserCultureOverride = false;
            // Count boxes get the int literal 0 to match their int DataType, while amount boxes
            // get decimal zero.
            this.txtItemCount21.Value = 0;
            this.txtItemCount21.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // Every amount and count box on this page shares one KeyPress handler. None of the
            // 门诊费用明细 boxes is wired to it in this method.
            this.txtItemCount21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemSum20
            // 
            this.txtItemSum20.CustomFormat = "#######0.00";
            this.txtItemSum20.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum20.GapHeight = 0;
            // Amount column at x=288 with width 107, narrower than the 156 used on the first page,
            // to leave room for the 数量 column at 422–541.
            this.txtItemSum20.Location = new System.Drawing.Point(288, 32);
            this.txtItemSum20.MaxLength = 12;
            // Matches txtItemSum on the first page as the only box on this page that sets these
            // two properties.
            this.txtItemSum20.MouseClickPassThrough = true;
            this.txtItemSum20.Name = "txtItemSum20";
            this.txtItemSum20.NullText = "0";
            this.txtItemSum20.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(255));
            this.txtItemSum20.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum20.TabIndex = 1;
            // Tag "9911" is shared by lblItem20, txtItemSum20 and txtItemCount20, so the Tag
            // groups the three controls of one row.
            this.txtItemSum20.Tag = "9911";
            this.txtItemSum20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum20.TrimStart = true;
            this.txtItemSum20.UserCultureOverride = false;
            this.txtItemSum20.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum20.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            this.txtItemSum20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblItem20
            // 
            this.lblItem20.AutoSize = true;
            // lblItem20 ends at 151+131=282, 6 px before the amount box at 288.
            this.lblItem20.Location = new System.Drawing.Point(151, 36);
            this.lblItem20.Name = "lblItem20";
            this.lblItem20.Size = new System.Drawing.Size(131, 12);
            this.lblItem20.TabIndex = 0;
            this.lblItem20.Tag = "9911";
            this.lblItem20.Text = "单价低于2元门诊诊疗费";
            this.lblItem20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem21
            // 
            this.lblItem21.AutoSize = true;
            // lblItem21 is wider (155) and starts earlier (127), so it also ends at x=282 in line
            // with lblItem20.
            this.lblItem21.Location = new System.Drawing.Point(127, 59);
            this.lblItem21.Name = "lblItem21";
            this.lblItem21.Size = new System.Drawing.Size(155, 12);
            this.lblItem21.TabIndex = 4;
            // Tag "9912" ties this label to txtItemSum21 and txtItemCount21 on the same row.
            this.lblItem21.Tag = "9912";
            this.lblItem21.Text = "单价大于等于2元门诊诊疗费";
            this.lblItem21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            // The 数量 caption ends at 422+29=451, 8 px before the count box at 459.
            this.label45.Location = new System.Drawing.Point(422, 36);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(29, 12);
            this.label45.TabIndex = 2;
            this.label45.Text = "数量";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum21
            // 
            this.txtItemSum21.CustomFormat = "#######0.00";
            this.txtItemSum21.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum21.GapHeight = 0;
            // Second row at y 55, 23 px below row 20's y 32. Same amount column and width as
            // txtItemSum20.
            this.txtItemSum21.Location = new System.Drawing.Point(288, 55);
            this.txtItemSum21.MaxLength = 12;
            this.txtItemSum21.Name = "txtItemSum21";
            this.txtItemSum21.NullText = "0";
            this.txtItemSum21.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum21.TabIndex = 5;
            this.txtItemSum21.Tag = "9912";
            this.txtItemSum21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum21.TrimStart = true;
            this.txtItemSum21.UserCultureOverride = false;
            this.txtItemSum21.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtItemSum21.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // Same shared KeyPress handler as the other boxes on this page.
            this.txtItemSum21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtItemCount20
            // 
            this.txtItemCount20.CustomFormat = "######0";
            this.txtItemCount20.DataType = typeof(int);
            this.txtItemCount20.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount20.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount20.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount20.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount20.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount20.GapHeight = 0;
            // Count box of row 20 at (459,32), level with txtItemSum20.
            this.txtItemCount20.Location = new System.Drawing.Point(459, 32);
            this.txtItemCount20.MaxLength = 12;
            this.txtItemCount20.Name = "txtItemCount20";
            this.txtItemCount20.NullText = "0";
            this.txtItemCount20.Size = new System.Drawing.Size(82, 21);
            // TabIndex 3 follows the amount box (1) and the 数量 caption (2) of the same row.
            this.txtItemCount20.TabIndex = 3;
            this.txtItemCount20.Tag = "9911";
            this.txtItemCount20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount20.TrimStart = true;
            this.txtItemCount20.UserCultureOverride = false;
            this.txtItemCount20.Value = 0;
            this.txtItemCount20.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            this.txtItemCount20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            // label48 is the 数量 caption of row 21, at the same x=422 as label45.
            this.label48.Location = new System.Drawing.Point(422, 59);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(29, 12);
            this.label48.TabIndex = 6;
            this.label48.Text = "数量";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panelYSFWF
            // 
            this.panelYSFWF.Controls.Add(this.txtItemCount44);
            this.panelYSFWF.Controls.Add(this.label62);
            this.panelYSFWF.Controls.Add(this.txtItemSum44);
            this.panelYSFWF.Controls.Add(this.txtItemCount43);
            this.panelYSFWF.Controls.Add(this.label51);
            this.panelYSFWF.Controls.Add(this.txtItemSum43);
            this.panelYSFWF.Controls.Add(this.label50);
            this.panelYSFWF.Controls.Add(this.txtItemCount42);
            this.panelYSFWF.Controls.Add(this.txtItemSum42);
            this.panelYSFWF.Controls.Add(this.lblItem44);
            this.panelYSFWF.Controls.Add(this.lblItem43);
            this.panelYSFWF.Controls.Add(this.lblItem42);
            this.panelYSFWF.Controls.Add(this.lblItem39);
            this.panelYSFWF.Controls.Add(this.label89);
            this.panelYSFWF.Controls.Add(this.txtItemCount39);
            this.panelYSFWF.Controls.Add(this.txtItemSum39);
            this.panelYSFWF.Controls.Add(this.txtItemSum34);
            this.panelYSFWF.Controls.Add(this.lblItem34);
            this.panelYSFWF.Controls.Add(this.label80);
            this.panelYSFWF.Controls.Add(this.txtItemCount34);
            this.panelYSFWF.Controls.Add(this.txtItemSum40);
            this.panelYSFWF.Controls.Add(this.lblItem40);
            this.panelYSFWF.Controls.Add(this.label92);
            this.panelYSFWF.Controls.Add(this.txtItemCount40);
            this.panelYSFWF.Controls.Add(this.txtItemSum31);
            this.panelYSFWF.Controls.Add(this.label41);
            this.panelYSFWF.Controls.Add(this.lblItem31);
            this.panelYSFWF.Controls.Add(this.txtItemCount31);
            this.panelYSFWF.Controls.Add(this.lblItem41);
            this.panelYSFWF.Controls.Add(this.label93);
            this.panelYSFWF.Controls.Add(this.txtItemSum41);
            this.panelYSFWF.Controls.Add(this.txtItemCount41);
            this.panelYSFWF.Controls.Add(this.lblItem32);
            this.panelYSFWF.Controls.Add(this.label70);
            this.panelYSFWF.Controls.Add(this.txtItemSum32);
            this.panelYSFWF.Controls.Add(this.txtItemCount32);
            this.panelYSFWF.Controls.Add(this.label69);
            this.panelYSFWF.Controls.Add(this.lblItem29);
            this.panelYSFWF.Controls.Add(this.txtItemSum29);
            this.panelYSFWF.Controls.Add(this.txtItemCount29);
            this.panelYSFWF.Controls.Add(this.label49);
            this.panelYSFWF.Controls.Add(this.lblItem33);
            this.panelYSFWF.Controls.Add(this.label77);
            this.panelYSFWF.Controls.Add(this.txtItemCount33);
            this.panelYSFWF.Controls.Add(this.txtItemSum33);
            this.panelYSFWF.Controls.Add(this.lblItem30);
            this.panelYSFWF.Controls.Add(this.lblItem26);
            this.panelYSFWF.Controls.Add(this.label74);
            this.panelYSFWF.Controls.Add(this.txtItemSum27);
            this.panelYSFWF.Controls.Add(this.label67);
            this.panelYSFWF.Controls.Add(this.txtItemCount30);
            this.panelYSFWF.Controls.Add(this.lblItem28);
            this.panelYSFWF.Controls.Add(this.txtItemCount26);
            this.panelYSFWF.Controls.Add(this.txtItemSum30);
            this.panelYSFWF.Controls.Add(this.lblItem27);
            this.panelYSFWF.Controls.Add(this.txtItemSum26);
            this.panelYSFWF.Controls.Add(this.label64);
            this.panelYSFWF.Controls.Add(this.label65);
            this.panelYSFWF.Controls.Add(this.txtItemSum28);
            this.panelYSFWF.Controls.Add(this.txtItemCount27);
            this.panelYSFWF.Controls.Add(this.txtItemCount28);
            this.panelYSFWF.Controls.Add(this.txtItemSum24);
            this.panelYSFWF.Controls.Add(this.lblItem25);
            this.panelYSFWF.Controls.Add(this.lblItem24);
            this.panelYSFWF.Controls.Add(this.label52);
            this.panelYSFWF.Controls.Add(this.txtItemSum25);
            this.panelYSFWF.Controls.Add(this.txtItemCount25);
            this.panelYSFWF.Controls.Add(this.txtItemCount24);
            this.panelYSFWF.Controls.Add(this.label53);
            this.panelYSFWF.Controls.Add(this.txtItemSum22);
            this.panelYSFWF.Controls.Add(this.lblItem23);
            this.panelYSFWF.Controls.Add(this.lblItem22);
            this.panelYSFWF.Controls.Add(this.label46);
            this.panelYSFWF.Controls.Add(this.txtItemSum23);
            this.panelYSFWF.Controls.Add(this.txtItemCount23);
            this.panelYSFWF.Controls.Add(this.txtItemCount22);
            this.panelYSFWF.Controls.Add(this.label47);
            // Docked to the bottom of the page, so docking sets its position and width from the
            // page's padded area. Only the 626 height below is kept as given.
            this.panelYSFWF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelYSFWF.Location = new System.Drawing.Point(3, 73);
            this.panelYSFWF.Name = "panelYSFWF";
            // 576 is only a starting width, because bottom docking stretches the panel to the
            // page's padded width.
            this.panelYSFWF.Size = new System.Drawing.Size(576, 626);
            this.panelYSFWF.TabIndex = 89;
            // 
            // txtItemCount44
            // 
            this.txtItemCount44.CustomFormat = "######0";
            this.txtItemCount44.DataType = typeof(int);
            this.txtItemCount44.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount44.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount44.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount44.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount44.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemCount44.GapHeight = 0;
            // Its y of 459 puts row 44 in the panel's own coordinates, which scroll with the panel
            // rather than the page.
            this.txtItemCount44.Location = new System.Drawing.Point(453, 459);
            this.txtItemCount44.MaxLength = 12;
            this.txtItemCount44.Name = "txtItemCount44";
            this.txtItemCount44.NullText = "0";
            this.txtItemCount44.Size = new System.Drawing.Size(82, 21);
            // Panel rows use TabIndex values in the 200s. Row 44's 数量 caption is 205 and its count
            // box 206.
            this.txtItemCount44.TabIndex = 206;
            // Tag "9932" ties this count box to the other row-44 controls carrying the same tag.
            this.txtItemCount44.Tag = "9932";
            this.txtItemCount44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount44.TrimStart = true;
            this.txtItemCount44.UserCultureOverride = false;
            this.txtItemCount44.Value = 0;
            this.txtItemCount44.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // Panel count boxes also share the page's KeyPress handler.
            this.txtItemCount44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            // The row-44 数量 caption ends at 418+29=447, 6 px before the count box at 453.
            this.label62.Location = new System.Drawing.Point(418, 463);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(29, 12);
            this.label62.TabIndex = 205;
            this.label62.Text = "数量";
            this.label62.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum44
            // 
            this.txtItemSum44.CustomFormat = "#######0.00";
            this.txtItemSum44.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtItemSum44.GapHeight = 0;
            // Amount box of row 44 at (284,459), level with txtItemCount44 and to the left of
            // label62 数量.
            this.txtItemSum44.Location = new System.Drawing.Point(284, 459);
        }

        #endregion
    }
}
