/*
 * Lays out the fee-entry controls of InputQiRiExchangeInfoForm by giving each one a position,
 * size, tab order, number format, start value and Tag code. The form's fields must already hold
 * their controls, because the first property set on a null field throws NullReferenceException.
 * The method first places a two-column group of labels and double-typed amount boxes. It then
 * fills tabPageOtherDetail with item labels and nests panel4 inside panel5, where each row pairs a
 * decimal amount box with an integer count box. The method also subscribes lblItem25_Click, so
 * calling it twice would run that handler twice per click.
 */
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// InputQiRiExchangeInfoForm 的摘要说明。
    /// </summary>
    public partial class InputQiRiExchangeInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Amount and count boxes of one item share a Tag code; amounts show two decimals, counts
        /// whole numbers, empty shows 0.
        /// </summary>
        private void InitializeFeeItemLayout()
        {
            // label24 has no AutoSize, so its 41x12 size stays fixed. Its right edge is 18 + 41 =
            // 59, six pixels left of the amount column at x 65, which is the same right edge every
            // other left-column label reaches.
            this.label24.Location = new System.Drawing.Point(18, 181);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 56;
            this.label24.Text = "检查费";
            // With a fixed size, BottomRight keeps the three characters against the right side of
            // the 41-pixel area, next to the box. The AutoSize labels below set the same
            // alignment, but their width follows their text.
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // In the custom numeric pattern, the 0s force at least one integer digit and exactly
            // two decimals, and the # placeholders add digits only when the value has them. So 0
            // shows as 0.00, 1234.5 as 1234.50, and 3.456 is rounded to 3.46 on display.
            this.txtItemSum4.CustomFormat = "#######0.00";
            // Every box in the upper group holds a double in Value. The amount boxes in panel4
            // start from decimal values instead, so values read from the two groups differ in type
            // unless the reader converts them.
            this.txtItemSum4.DataType = typeof(double);
            // Selecting CustomFormat here is what makes the box apply the CustomFormat pattern set
            // just above. Every amount box in this method repeats the same pair of settings.
            this.txtItemSum4.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum4.GapHeight = 0;
            // The box is 21 pixels high and label24 beside it is 12, so centring the label takes
            // (21 - 12) / 2 = 4.5 pixels. That is why label24 sits at y 181, four below this box's
            // y 177. The other label-box pairs sit three to five pixels lower than their boxes for
            // the same result.
            this.txtItemSum4.Location = new System.Drawing.Point(65, 177);
            this.txtItemSum4.Name = "txtItemSum4";
            // An empty box shows the text 0 instead of staying blank. Together with the 0D start
            // value, an untouched box and a real zero amount look the same on screen.
            this.txtItemSum4.NullText = "0";
            this.txtItemSum4.Size = new System.Drawing.Size(156, 21);
            // Tab moves down the left column first, through 63 (y 30), 65 (y 71), 67 (y 113) and
            // 70 (y 177). It then moves down the right column through 71 (y 5), 73, 74, 75 and 76
            // (y 110). A box added to either column needs a TabIndex that falls between its
            // neighbours to keep this path.
            this.txtItemSum4.TabIndex = 70;
            // The Tags in this group are all distinct strings: 0200, 0600, 0710, 0731, 0800, 0815,
            // 0816, 0900 and 1000. Keep them as strings, because int.Parse("0710") gives 710 and
            // the four-digit form would be lost.
            this.txtItemSum4.Tag = "0710";
            // Right alignment works with the fixed two decimals to line up the decimal points
            // across rows; for example, 5.00 sits directly above 120.50.
            this.txtItemSum4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum4.UserCultureOverride = false;
            // The 0D literal is a double, so the start value matches DataType and needs no
            // conversion.
            this.txtItemSum4.Value = 0D;
            // With None the upper boxes show no button. The boxes inside panel4 set DropDown
            // instead.
            this.txtItemSum4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtItemSum14.CustomFormat = "#######0.00";
            this.txtItemSum14.DataType = typeof(double);
            this.txtItemSum14.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum14.GapHeight = 0;
            // Right-column boxes sit at x 295. The three-character labels there start at x 248 and
            // the two-character label20 starts at x 260, so both end at 289 (248 + 41 and 260 +
            // 29). That leaves the same six-pixel gap as the left column.
            this.txtItemSum14.Location = new System.Drawing.Point(295, 89);
            this.txtItemSum14.Name = "txtItemSum14";
            this.txtItemSum14.NullText = "0";
            this.txtItemSum14.Size = new System.Drawing.Size(156, 21);
            // TabIndex 75 places this box fourth in the right column's tab path, between
            // txtItemSum8 (74, y 68) and txtItemSum9 (76, y 110), which matches its y of 89.
            this.txtItemSum14.TabIndex = 75;
            this.txtItemSum14.Tag = "0815";
            this.txtItemSum14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum14.UserCultureOverride = false;
            this.txtItemSum14.Value = 0D;
            this.txtItemSum14.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // From here on the labels use AutoSize, so each one's width follows its text. The Size
            // values listed are what the text measures to, and the right edge stays fixed only
            // because each x was chosen to match the width.
            this.label15.AutoSize = true;
            // label15 sits at y 52, five pixels below txtItemSum11 at y 47, so it reads as that
            // box's caption.
            this.label15.Location = new System.Drawing.Point(248, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 49;
            this.label15.Text = "手术费";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label25.AutoSize = true;
            // A shorter text starts further right to keep the shared edge: for "CT", x 42 plus a
            // width of 17 gives 59. Editing any AutoSize label's text changes its width from the
            // left, so its x must be recalculated or its right edge moves away from 59 or 289.
            this.label25.Location = new System.Drawing.Point(42, 138);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 57;
            this.label25.Text = "CT";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label16.AutoSize = true;
            // The label's first character is full-width, so it measures 29 pixels like the other
            // two-character labels, and 30 + 29 again ends at 59.
            this.label16.Location = new System.Drawing.Point(30, 116);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 50;
            this.label16.Text = "Ｂ超";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum13.CustomFormat = "#######0.00";
            this.txtItemSum13.DataType = typeof(double);
            this.txtItemSum13.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum13.GapHeight = 0;
            // The numeric suffixes on these names do not follow screen order. txtItemSum13 sits at
            // y 71, between txtItemSum2 (y 30) and txtItemSum10 (y 113), so find a box by its
            // Location or Tag rather than by its number.
            this.txtItemSum13.Location = new System.Drawing.Point(65, 71);
            this.txtItemSum13.Name = "txtItemSum13";
            this.txtItemSum13.NullText = "0";
            this.txtItemSum13.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum13.TabIndex = 65;
            this.txtItemSum13.Tag = "1000";
            this.txtItemSum13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum13.UserCultureOverride = false;
            this.txtItemSum13.Value = 0D;
            this.txtItemSum13.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtItemSum2.CustomFormat = "#######0.00";
            this.txtItemSum2.DataType = typeof(double);
            this.txtItemSum2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum2.GapHeight = 0;
            // txtItemSum2 is the top box of the left column and has the lowest TabIndex in the
            // group (63), so it is the first amount box that Tab reaches.
            this.txtItemSum2.Location = new System.Drawing.Point(65, 30);
            this.txtItemSum2.Name = "txtItemSum2";
            this.txtItemSum2.NullText = "0";
            this.txtItemSum2.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum2.TabIndex = 63;
            this.txtItemSum2.Tag = "0200";
            this.txtItemSum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum2.UserCultureOverride = false;
            this.txtItemSum2.Value = 0D;
            this.txtItemSum2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.label26.AutoSize = true;
            // label26 is a two-character label, like label27 and label16, so it uses x 30 and
            // width 29 to end at 59.
            this.label26.Location = new System.Drawing.Point(30, 159);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 58;
            this.label26.Text = "核磁";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum8.CustomFormat = "#######0.00";
            this.txtItemSum8.DataType = typeof(double);
            this.txtItemSum8.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum8.GapHeight = 0;
            this.txtItemSum8.Location = new System.Drawing.Point(295, 68);
            this.txtItemSum8.Name = "txtItemSum8";
            this.txtItemSum8.NullText = "0";
            this.txtItemSum8.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum8.TabIndex = 74;
            // Tag order does not follow screen order either: 0816 sits at y 68, above 0815 on
            // txtItemSum14 at y 89.
            this.txtItemSum8.Tag = "0816";
            this.txtItemSum8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum8.UserCultureOverride = false;
            this.txtItemSum8.Value = 0D;
            this.txtItemSum8.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtItemSum12.CustomFormat = "#######0.00";
            this.txtItemSum12.DataType = typeof(double);
            this.txtItemSum12.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum12.GapHeight = 0;
            // At y 5 this box heads the right column, and TabIndex 71 comes straight after the
            // last left-column box (70), so Tab wraps from the bottom left to the top right.
            this.txtItemSum12.Location = new System.Drawing.Point(295, 5);
            this.txtItemSum12.Name = "txtItemSum12";
            this.txtItemSum12.NullText = "0";
            this.txtItemSum12.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum12.TabIndex = 71;
            this.txtItemSum12.Tag = "0800";
            this.txtItemSum12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum12.UserCultureOverride = false;
            this.txtItemSum12.Value = 0D;
            this.txtItemSum12.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.label18.AutoSize = true;
            // label18 is a right-column caption at y 176, below the last right-column box placed
            // here (y 110).
            this.label18.Location = new System.Drawing.Point(248, 176);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 51;
            this.label18.Text = "建床费";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(30, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 12);
            this.label27.TabIndex = 59;
            this.label27.Text = "放射";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum9.CustomFormat = "#######0.00";
            this.txtItemSum9.DataType = typeof(double);
            this.txtItemSum9.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum9.GapHeight = 0;
            this.txtItemSum9.Location = new System.Drawing.Point(295, 110);
            this.txtItemSum9.Name = "txtItemSum9";
            this.txtItemSum9.NullText = "0";
            this.txtItemSum9.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum9.TabIndex = 76;
            this.txtItemSum9.Tag = "0600";
            this.txtItemSum9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum9.UserCultureOverride = false;
            this.txtItemSum9.Value = 0D;
            this.txtItemSum9.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtItemSum11.CustomFormat = "#######0.00";
            this.txtItemSum11.DataType = typeof(double);
            this.txtItemSum11.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum11.GapHeight = 0;
            this.txtItemSum11.Location = new System.Drawing.Point(295, 47);
            this.txtItemSum11.Name = "txtItemSum11";
            this.txtItemSum11.NullText = "0";
            this.txtItemSum11.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum11.TabIndex = 73;
            this.txtItemSum11.Tag = "0900";
            this.txtItemSum11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum11.UserCultureOverride = false;
            this.txtItemSum11.Value = 0D;
            this.txtItemSum11.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.label20.AutoSize = true;
            // This two-character label starts twelve pixels further right than the three-character
            // ones (260 instead of 248) so it still ends at 289.
            this.label20.Location = new System.Drawing.Point(260, 197);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 53;
            this.label20.Text = "其他";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(248, 72);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 60;
            this.label29.Text = "输氧费";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(248, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 52;
            this.label19.Text = "材料费";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.txtItemSum10.CustomFormat = "#######0.00";
            this.txtItemSum10.DataType = typeof(double);
            this.txtItemSum10.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum10.GapHeight = 0;
            this.txtItemSum10.Location = new System.Drawing.Point(65, 113);
            this.txtItemSum10.Name = "txtItemSum10";
            this.txtItemSum10.NullText = "0";
            this.txtItemSum10.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum10.TabIndex = 67;
            this.txtItemSum10.Tag = "0731";
            this.txtItemSum10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum10.UserCultureOverride = false;
            this.txtItemSum10.Value = 0D;
            this.txtItemSum10.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.label30.AutoSize = true;
            // label30 at y 92 sits three pixels below txtItemSum14 at y 89, the same small offset
            // that centres the 12-pixel text on the 21-pixel box.
            this.label30.Location = new System.Drawing.Point(248, 92);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 61;
            this.label30.Text = "输血费";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // The page is only 219 pixels high, but panel5 starts at y 170 and is 386 high, so its
            // content reaches 170 + 386 = 556. AutoScroll adds the scroll bar that is the only way
            // to reach the rows near the bottom of panel4.
            this.tabPageOtherDetail.AutoScroll = true;
            // In Windows Forms, Controls.Add appends to the collection, and lower indexes draw in
            // front. So lblItem25, added first, is front-most on this page. Add order changes only
            // overlap and painting, while Tab order comes from each control's TabIndex.
            this.tabPageOtherDetail.Controls.Add(this.lblItem25);
            this.tabPageOtherDetail.Controls.Add(this.lblItem24);
            this.tabPageOtherDetail.Controls.Add(this.lblItem23);
            this.tabPageOtherDetail.Controls.Add(this.lblItem22);
            // panel5 is added to the page as a single control, and everything it shows comes
            // through panel4, which is added to panel5 further down. A control can have only one
            // parent, so adding one of these rows to the page as well would move it off the panel.
            this.tabPageOtherDetail.Controls.Add(this.panel5);
            this.tabPageOtherDetail.Controls.Add(this.label49);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum24);
            this.tabPageOtherDetail.Controls.Add(this.label52);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum25);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount25);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount24);
            this.tabPageOtherDetail.Controls.Add(this.label53);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount21);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum20);
            this.tabPageOtherDetail.Controls.Add(this.label41);
            this.tabPageOtherDetail.Controls.Add(this.label42);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum22);
            this.tabPageOtherDetail.Controls.Add(this.label45);
            this.tabPageOtherDetail.Controls.Add(this.label46);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum23);
            this.tabPageOtherDetail.Controls.Add(this.txtItemSum21);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount23);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount20);
            this.tabPageOtherDetail.Controls.Add(this.txtItemCount22);
            this.tabPageOtherDetail.Controls.Add(this.label47);
            this.tabPageOtherDetail.Controls.Add(this.label48);
            // The offset (4, 22) places the page's client area below the tab header strip, inside
            // the owning tab control.
            this.tabPageOtherDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherDetail.Name = "tabPageOtherDetail";
            this.tabPageOtherDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherDetail.Size = new System.Drawing.Size(575, 219);
            this.tabPageOtherDetail.TabIndex = 1;
            // This string is what the user sees on the page's tab header. The rows below it hold
            // the per-visit service fees.
            this.tabPageOtherDetail.Text = "诊疗费用或医事服务费";
            this.tabPageOtherDetail.UseVisualStyleBackColor = true;
            // 
            // lblItem25
            // 
            this.lblItem25.AutoSize = true;
            // Only the emergency rows, those whose text contains 急诊, get a blue ForeColor:
            // lblItem25, lblItem23, lblItem39, lblItem40 and lblItem41. All other item labels keep
            // the default colour.
            this.lblItem25.ForeColor = System.Drawing.Color.Blue;
            this.lblItem25.Location = new System.Drawing.Point(100, 150);
            this.lblItem25.Name = "lblItem25";
            this.lblItem25.Size = new System.Drawing.Size(161, 12);
            this.lblItem25.TabIndex = 210;
            // The four item labels placed directly on the page carry Tags 9913 to 9916 and sit 24
            // pixels apart, at y 78, 102, 126 and 150.
            this.lblItem25.Tag = "9916";
            this.lblItem25.Text = "二级医院急诊医事服务费(50)";
            this.lblItem25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // The Click subscription is the only event wired in this method. Because += adds
            // another delegate on every call, InitializeFeeItemLayout must run once per form
            // instance.
            this.lblItem25.Click += new System.EventHandler(this.lblItem25_Click);
            // 
            // lblItem24
            // 
            this.lblItem24.AutoSize = true;
            // The page-level item labels all end at x 261: 124 + 137, 100 + 161, 82 + 179 and 28 +
            // 233. A text change on one of them needs its x moved by the same amount as its width
            // changes.
            this.lblItem24.Location = new System.Drawing.Point(124, 126);
            this.lblItem24.Name = "lblItem24";
            this.lblItem24.Size = new System.Drawing.Size(137, 12);
            this.lblItem24.TabIndex = 209;
            this.lblItem24.Tag = "9915";
            this.lblItem24.Text = "二级医院医事服务费(30)";
            this.lblItem24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem23
            // 
            this.lblItem23.AutoSize = true;
            this.lblItem23.ForeColor = System.Drawing.Color.Blue;
            this.lblItem23.Location = new System.Drawing.Point(82, 102);
            this.lblItem23.Name = "lblItem23";
            this.lblItem23.Size = new System.Drawing.Size(179, 12);
            this.lblItem23.TabIndex = 208;
            this.lblItem23.Tag = "9914";
            this.lblItem23.Text = "三级医院急诊医事服务费(62,70)";
            this.lblItem23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem22
            // 
            this.lblItem22.AutoSize = true;
            // lblItem22 has the longest text on the page, 233 pixels, so it starts furthest left,
            // at x 28.
            this.lblItem22.Location = new System.Drawing.Point(28, 78);
            this.lblItem22.Name = "lblItem22";
            this.lblItem22.Size = new System.Drawing.Size(233, 12);
            this.lblItem22.TabIndex = 207;
            this.lblItem22.Tag = "9913";
            this.lblItem22.Text = "三级医院医事服务费(41,42,50,60,80,100)";
            this.lblItem22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel4);
            // y 170 puts panel5 just below the last page-level label, which spans 150 to 162, so
            // the two do not overlap.
            this.panel5.Location = new System.Drawing.Point(5, 170);
            this.panel5.Name = "panel5";
            // panel4 sits at y 2 and is 381 high, ending at 383, inside panel5's 386-pixel height.
            this.panel5.Size = new System.Drawing.Size(547, 386);
            this.panel5.TabIndex = 108;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtItemCount44);
            this.panel4.Controls.Add(this.label62);
            this.panel4.Controls.Add(this.txtItemSum44);
            this.panel4.Controls.Add(this.txtItemCount43);
            this.panel4.Controls.Add(this.label51);
            this.panel4.Controls.Add(this.txtItemSum43);
            this.panel4.Controls.Add(this.label50);
            this.panel4.Controls.Add(this.txtItemCount42);
            this.panel4.Controls.Add(this.txtItemSum42);
            this.panel4.Controls.Add(this.label44);
            this.panel4.Controls.Add(this.label43);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.lblItem39);
            this.panel4.Controls.Add(this.txtItemSum35);
            this.panel4.Controls.Add(this.label79);
            this.panel4.Controls.Add(this.txtItemCount35);
            this.panel4.Controls.Add(this.lblItem34);
            this.panel4.Controls.Add(this.label39);
            this.panel4.Controls.Add(this.txtItemCount34);
            this.panel4.Controls.Add(this.txtItemSum34);
            this.panel4.Controls.Add(this.lblItem40);
            this.panel4.Controls.Add(this.label80);
            this.panel4.Controls.Add(this.txtItemSum36);
            this.panel4.Controls.Add(this.txtItemCount36);
            this.panel4.Controls.Add(this.txtItemSum31);
            this.panel4.Controls.Add(this.label34);
            this.panel4.Controls.Add(this.lblItem31);
            this.panel4.Controls.Add(this.txtItemCount31);
            this.panel4.Controls.Add(this.label73);
            this.panel4.Controls.Add(this.txtItemSum37);
            this.panel4.Controls.Add(this.lblItem41);
            this.panel4.Controls.Add(this.txtItemCount37);
            this.panel4.Controls.Add(this.lblItem32);
            this.panel4.Controls.Add(this.label35);
            this.panel4.Controls.Add(this.txtItemSum32);
            this.panel4.Controls.Add(this.txtItemCount32);
            this.panel4.Controls.Add(this.lblItem29);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.txtItemSum29);
            this.panel4.Controls.Add(this.txtItemCount29);
            this.panel4.Controls.Add(this.lblItem33);
            this.panel4.Controls.Add(this.lblItem30);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.txtItemSum33);
            this.panel4.Controls.Add(this.lblItem26);
            this.panel4.Controls.Add(this.txtItemCount33);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.txtItemCount30);
            this.panel4.Controls.Add(this.lblItem28);
            this.panel4.Controls.Add(this.txtItemSum30);
            this.panel4.Controls.Add(this.lblItem27);
            this.panel4.Controls.Add(this.txtItemSum27);
            this.panel4.Controls.Add(this.label67);
            this.panel4.Controls.Add(this.txtItemCount26);
            this.panel4.Controls.Add(this.txtItemSum26);
            this.panel4.Controls.Add(this.label64);
            this.panel4.Controls.Add(this.label65);
            this.panel4.Controls.Add(this.txtItemSum28);
            this.panel4.Controls.Add(this.txtItemCount27);
            this.panel4.Controls.Add(this.txtItemCount28);
            // panel4 is inset by (3, 2) within panel5. The right-most control, a count box at x
            // 439 and 82 wide, ends at 521, and 521 + 3 = 524 lies within panel5's 547-pixel
            // width.
            this.panel4.Location = new System.Drawing.Point(3, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(570, 381);
            this.panel4.TabIndex = 100;
            // 
            // txtItemCount44
            // 
            this.txtItemCount44.CustomFormat = "######0";
            // Count boxes hold int values, which differ from both the double amounts of the upper
            // group and the decimal amounts in panel4.
            this.txtItemCount44.DataType = typeof(int);
            this.txtItemCount44.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            // The inherit flags come from an integer cast to the flags enum. DisplayFormat and
            // EditFormat get the same value and FormatType, so any change to one should be copied
            // to the other and to every other count box that repeats it.
            this.txtItemCount44.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount44.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount44.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount44.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount44.GapHeight = 0;
            // Count boxes in the three lowest rows sit at x 439. The rows above use 435 or 437,
            // and each shift follows its 数量 label.
            this.txtItemCount44.Location = new System.Drawing.Point(439, 351);
            // MaxLength caps typed input at 12 characters, so a count can have at most twelve
            // digits as text.
            this.txtItemCount44.MaxLength = 12;
            this.txtItemCount44.Name = "txtItemCount44";
            this.txtItemCount44.NullText = "0";
            this.txtItemCount44.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount44.TabIndex = 282;
            this.txtItemCount44.Tag = "9932";
            this.txtItemCount44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount44.TrimStart = true;
            this.txtItemCount44.UserCultureOverride = false;
            // The literal 0 is an int, matching DataType int, so the start value needs no
            // conversion.
            this.txtItemCount44.Value = 0;
            // Unlike the upper group, boxes in panel4 show a drop-down button next to the text
            // area.
            this.txtItemCount44.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            // The 数量 caption ends at 401 + 29 = 430, nine pixels before the count box at 439. It
            // sits at y 355, four below the box's y 351, which centres the 12-pixel text on the
            // 21-pixel box.
            this.label62.Location = new System.Drawing.Point(401, 355);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(29, 12);
            this.label62.TabIndex = 281;
            this.label62.Text = "数量";
            this.label62.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum44
            // 
            this.txtItemSum44.CustomFormat = "#######0.00";
            this.txtItemSum44.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum44.GapHeight = 0;
            // Amount boxes in the lower three rows use x 265, while the rows above use 263. Either
            // way they end before the 数量 caption: 265 + 107 = 372 against 401.
            this.txtItemSum44.Location = new System.Drawing.Point(265, 351);
            // Twelve characters allow an amount such as 123456789.00, which is nine integer
            // digits, the point and two decimals.
            this.txtItemSum44.MaxLength = 12;
            this.txtItemSum44.Name = "txtItemSum44";
            this.txtItemSum44.NullText = "0";
            this.txtItemSum44.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum44.TabIndex = 280;
            this.txtItemSum44.Tag = "9932";
            this.txtItemSum44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum44.TrimStart = true;
            this.txtItemSum44.UserCultureOverride = false;
            // The System.Decimal(int[]) constructor takes the low, middle and high 32-bit parts of
            // the value followed by a flags word. Four zeros therefore give a decimal 0 with scale
            // 0, which the pattern displays as 0.00.
            this.txtItemSum44.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum44.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount43
            // 
            this.txtItemCount43.CustomFormat = "######0";
            this.txtItemCount43.DataType = typeof(int);
            this.txtItemCount43.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount43.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount43.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount43.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount43.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount43.GapHeight = 0;
            // The lowest three rows are spaced 26 pixels apart, at y 299, 325 and 351, and Tab
            // runs through them as amount then count: 274/275, 277/279, 280/282.
            this.txtItemCount43.Location = new System.Drawing.Point(439, 325);
            this.txtItemCount43.MaxLength = 12;
            this.txtItemCount43.Name = "txtItemCount43";
            this.txtItemCount43.NullText = "0";
            this.txtItemCount43.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount43.TabIndex = 279;
            this.txtItemCount43.Tag = "9931";
            this.txtItemCount43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount43.TrimStart = true;
            this.txtItemCount43.UserCultureOverride = false;
            this.txtItemCount43.Value = 0;
            this.txtItemCount43.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(401, 329);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(29, 12);
            this.label51.TabIndex = 278;
            this.label51.Text = "数量";
            this.label51.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum43
            // 
            this.txtItemSum43.CustomFormat = "#######0.00";
            this.txtItemSum43.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum43.GapHeight = 0;
            this.txtItemSum43.Location = new System.Drawing.Point(265, 325);
            this.txtItemSum43.MaxLength = 12;
            this.txtItemSum43.Name = "txtItemSum43";
            this.txtItemSum43.NullText = "0";
            this.txtItemSum43.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum43.TabIndex = 277;
            this.txtItemSum43.Tag = "9931";
            this.txtItemSum43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum43.TrimStart = true;
            this.txtItemSum43.UserCultureOverride = false;
            this.txtItemSum43.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum43.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(401, 303);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(29, 12);
            this.label50.TabIndex = 276;
            this.label50.Text = "数量";
            this.label50.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemCount42
            // 
            this.txtItemCount42.CustomFormat = "######0";
            this.txtItemCount42.DataType = typeof(int);
            this.txtItemCount42.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount42.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount42.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount42.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount42.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount42.GapHeight = 0;
            this.txtItemCount42.Location = new System.Drawing.Point(439, 299);
            this.txtItemCount42.MaxLength = 12;
            this.txtItemCount42.Name = "txtItemCount42";
            this.txtItemCount42.NullText = "0";
            this.txtItemCount42.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount42.TabIndex = 275;
            this.txtItemCount42.Tag = "9930";
            this.txtItemCount42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount42.TrimStart = true;
            this.txtItemCount42.UserCultureOverride = false;
            this.txtItemCount42.Value = 0;
            this.txtItemCount42.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum42
            // 
            this.txtItemSum42.CustomFormat = "#######0.00";
            this.txtItemSum42.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum42.GapHeight = 0;
            this.txtItemSum42.Location = new System.Drawing.Point(265, 299);
            this.txtItemSum42.MaxLength = 12;
            this.txtItemSum42.Name = "txtItemSum42";
            this.txtItemSum42.NullText = "0";
            this.txtItemSum42.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum42.TabIndex = 274;
            this.txtItemSum42.Tag = "9930";
            this.txtItemSum42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum42.TrimStart = true;
            this.txtItemSum42.UserCultureOverride = false;
            this.txtItemSum42.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum42.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            // The three 互联网复诊 captions (label21, label43, label44) carry no Tag and set no
            // TextAlign, unlike the lblItem labels. Only their amount and count boxes carry the
            // codes 9930 to 9932.
            this.label44.Location = new System.Drawing.Point(91, 355);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(161, 12);
            this.label44.TabIndex = 273;
            this.label44.Text = "互联网复诊【一级医院】(20)";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(91, 329);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(161, 12);
            this.label43.TabIndex = 272;
            this.label43.Text = "互联网复诊【二级医院】(30)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(91, 303);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(161, 12);
            this.label21.TabIndex = 271;
            this.label21.Text = "互联网复诊【三级医院】(50)";
            // 
            // lblItem39
            // 
            this.lblItem39.AutoSize = true;
            this.lblItem39.ForeColor = System.Drawing.Color.Blue;
            // Every row caption in panel4 ends at x 252. For example, 31 + 221 = 252 here, and 7 +
            // 245 = 252 for lblItem31, so the text sits eleven pixels before the amount column at
            // 263.
            this.lblItem39.Location = new System.Drawing.Point(31, 253);
            this.lblItem39.Name = "lblItem39";
            this.lblItem39.Size = new System.Drawing.Size(221, 12);
            this.lblItem39.TabIndex = 246;
            this.lblItem39.Tag = "9927";
            this.lblItem39.Text = "中医辨证论治【一级医院】【急诊】(40)";
            this.lblItem39.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum35
            // 
            this.txtItemSum35.CustomFormat = "#######0.00";
            this.txtItemSum35.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum35.GapHeight = 0;
            this.txtItemSum35.Location = new System.Drawing.Point(263, 249);
            this.txtItemSum35.MaxLength = 12;
            this.txtItemSum35.Name = "txtItemSum35";
            this.txtItemSum35.NullText = "0";
            this.txtItemSum35.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum35.TabIndex = 243;
            this.txtItemSum35.Tag = "9926";
            this.txtItemSum35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum35.TrimStart = true;
            this.txtItemSum35.UserCultureOverride = false;
            this.txtItemSum35.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum35.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            // This 数量 caption is at x 400, the one above at 398 and the ones below at 401. Each
            // position keeps it eight or nine pixels before its own count box (437, 435 and 439).
            this.label79.Location = new System.Drawing.Point(400, 253);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(29, 12);
            this.label79.TabIndex = 245;
            this.label79.Text = "数量";
            this.label79.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemCount35
            // 
            this.txtItemCount35.CustomFormat = "######0";
            this.txtItemCount35.DataType = typeof(int);
            this.txtItemCount35.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount35.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount35.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount35.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount35.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount35.GapHeight = 0;
            this.txtItemCount35.Location = new System.Drawing.Point(437, 249);
            this.txtItemCount35.MaxLength = 12;
            this.txtItemCount35.Name = "txtItemCount35";
            this.txtItemCount35.NullText = "0";
            this.txtItemCount35.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount35.TabIndex = 244;
            this.txtItemCount35.Tag = "9926";
            this.txtItemCount35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount35.TrimStart = true;
            this.txtItemCount35.UserCultureOverride = false;
            this.txtItemCount35.Value = 0;
            this.txtItemCount35.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblItem34
            // 
            this.lblItem34.AutoSize = true;
            // lblItem34 keeps the default colour because it is a specialist row rather than an
            // emergency row.
            this.lblItem34.Location = new System.Drawing.Point(13, 202);
            this.lblItem34.Name = "lblItem34";
            this.lblItem34.Size = new System.Drawing.Size(239, 12);
            this.lblItem34.TabIndex = 242;
            this.lblItem34.Tag = "9925";
            this.lblItem34.Text = "中医辨证论治【二级医院】【专家】(50,70)";
            this.lblItem34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(398, 202);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 12);
            this.label39.TabIndex = 241;
            this.label39.Text = "数量";
            this.label39.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemCount34
            // 
            this.txtItemCount34.CustomFormat = "######0";
            this.txtItemCount34.DataType = typeof(int);
            this.txtItemCount34.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount34.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.GapHeight = 0;
            this.txtItemCount34.Location = new System.Drawing.Point(435, 198);
            this.txtItemCount34.MaxLength = 12;
            this.txtItemCount34.Name = "txtItemCount34";
            this.txtItemCount34.NullText = "0";
            this.txtItemCount34.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount34.TabIndex = 240;
            this.txtItemCount34.Tag = "9925";
            this.txtItemCount34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount34.TrimStart = true;
            this.txtItemCount34.UserCultureOverride = false;
            this.txtItemCount34.Value = 0;
            this.txtItemCount34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum34
            // 
            this.txtItemSum34.CustomFormat = "#######0.00";
            this.txtItemSum34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum34.GapHeight = 0;
            this.txtItemSum34.Location = new System.Drawing.Point(263, 198);
            this.txtItemSum34.MaxLength = 12;
            this.txtItemSum34.Name = "txtItemSum34";
            this.txtItemSum34.NullText = "0";
            this.txtItemSum34.Size = new System.Drawing.Size(107, 21);
            // In the upper rows of panel4, Tab goes to the amount box and then the count box of
            // each row, top to bottom: 223 (y 100), 227/228 (y 125), 231/232 (y 149), 235/236 (y
            // 174), 239/240 (y 198) and 243/244 (y 249).
            this.txtItemSum34.TabIndex = 239;
            this.txtItemSum34.Tag = "9925";
            this.txtItemSum34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum34.TrimStart = true;
            this.txtItemSum34.UserCultureOverride = false;
            this.txtItemSum34.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblItem40
            // 
            this.lblItem40.AutoSize = true;
            // lblItem40 is blue because its text contains 急诊, the same rule that colours the other
            // emergency rows.
            this.lblItem40.ForeColor = System.Drawing.Color.Blue;
            this.lblItem40.Location = new System.Drawing.Point(31, 178);
            this.lblItem40.Name = "lblItem40";
            this.lblItem40.Size = new System.Drawing.Size(221, 12);
            this.lblItem40.TabIndex = 238;
            this.lblItem40.Tag = "9928";
            this.lblItem40.Text = "中医辨证论治【二级医院】【急诊】(50)";
            this.lblItem40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(398, 178);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(29, 12);
            this.label80.TabIndex = 237;
            this.label80.Text = "数量";
            this.label80.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum36
            // 
            this.txtItemSum36.CustomFormat = "#######0.00";
            this.txtItemSum36.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum36.GapHeight = 0;
            this.txtItemSum36.Location = new System.Drawing.Point(263, 174);
            this.txtItemSum36.MaxLength = 12;
            this.txtItemSum36.Name = "txtItemSum36";
            this.txtItemSum36.NullText = "0";
            this.txtItemSum36.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum36.TabIndex = 235;
            this.txtItemSum36.Tag = "9927";
            this.txtItemSum36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum36.TrimStart = true;
            this.txtItemSum36.UserCultureOverride = false;
            this.txtItemSum36.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum36.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount36
            // 
            this.txtItemCount36.CustomFormat = "######0";
            this.txtItemCount36.DataType = typeof(int);
            this.txtItemCount36.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount36.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount36.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount36.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount36.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount36.GapHeight = 0;
            this.txtItemCount36.Location = new System.Drawing.Point(435, 174);
            this.txtItemCount36.MaxLength = 12;
            this.txtItemCount36.Name = "txtItemCount36";
            this.txtItemCount36.NullText = "0";
            this.txtItemCount36.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount36.TabIndex = 236;
            this.txtItemCount36.Tag = "9927";
            this.txtItemCount36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount36.TrimStart = true;
            this.txtItemCount36.UserCultureOverride = false;
            this.txtItemCount36.Value = 0;
            this.txtItemCount36.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum31
            // 
            this.txtItemSum31.CustomFormat = "#######0.00";
            this.txtItemSum31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum31.GapHeight = 0;
            // The amount box and count box of this row take 231 and 232. The row's labels take 233
            // and 234, after the boxes, and labels do not stop the Tab key.
            this.txtItemSum31.Location = new System.Drawing.Point(263, 149);
            this.txtItemSum31.MaxLength = 12;
            this.txtItemSum31.Name = "txtItemSum31";
            this.txtItemSum31.NullText = "0";
            this.txtItemSum31.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum31.TabIndex = 231;
            this.txtItemSum31.Tag = "9922";
            this.txtItemSum31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum31.TrimStart = true;
            this.txtItemSum31.UserCultureOverride = false;
            this.txtItemSum31.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(398, 153);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 233;
            this.label34.Text = "数量";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblItem31
            // 
            this.lblItem31.AutoSize = true;
            this.lblItem31.Location = new System.Drawing.Point(7, 153);
            this.lblItem31.Name = "lblItem31";
            this.lblItem31.Size = new System.Drawing.Size(245, 12);
            this.lblItem31.TabIndex = 234;
            this.lblItem31.Tag = "9922";
            this.lblItem31.Text = "中医辨证论治【二级医院】【普通门诊】(30)";
            this.lblItem31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemCount31
            // 
            this.txtItemCount31.CustomFormat = "######0";
            this.txtItemCount31.DataType = typeof(int);
            this.txtItemCount31.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount31.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.GapHeight = 0;
            this.txtItemCount31.Location = new System.Drawing.Point(435, 149);
            this.txtItemCount31.MaxLength = 12;
            this.txtItemCount31.Name = "txtItemCount31";
            this.txtItemCount31.NullText = "0";
            this.txtItemCount31.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount31.TabIndex = 232;
            this.txtItemCount31.Tag = "9922";
            this.txtItemCount31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount31.TrimStart = true;
            this.txtItemCount31.UserCultureOverride = false;
            this.txtItemCount31.Value = 0;
            this.txtItemCount31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(398, 129);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(29, 12);
            this.label73.TabIndex = 229;
            this.label73.Text = "数量";
            this.label73.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum37
            // 
            this.txtItemSum37.CustomFormat = "#######0.00";
            this.txtItemSum37.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum37.GapHeight = 0;
            this.txtItemSum37.Location = new System.Drawing.Point(263, 125);
            this.txtItemSum37.MaxLength = 12;
            this.txtItemSum37.Name = "txtItemSum37";
            this.txtItemSum37.NullText = "0";
            this.txtItemSum37.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum37.TabIndex = 227;
            this.txtItemSum37.Tag = "9928";
            this.txtItemSum37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum37.TrimStart = true;
            this.txtItemSum37.UserCultureOverride = false;
            this.txtItemSum37.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum37.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblItem41
            // 
            this.lblItem41.AutoSize = true;
            this.lblItem41.ForeColor = System.Drawing.Color.Blue;
            this.lblItem41.Location = new System.Drawing.Point(31, 129);
            this.lblItem41.Name = "lblItem41";
            this.lblItem41.Size = new System.Drawing.Size(221, 12);
            this.lblItem41.TabIndex = 230;
            this.lblItem41.Tag = "9929";
            this.lblItem41.Text = "中医辨证论治【三级医院】【急诊】(70)";
            this.lblItem41.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemCount37
            // 
            this.txtItemCount37.CustomFormat = "######0";
            this.txtItemCount37.DataType = typeof(int);
            this.txtItemCount37.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount37.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount37.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount37.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount37.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount37.GapHeight = 0;
            this.txtItemCount37.Location = new System.Drawing.Point(435, 125);
            this.txtItemCount37.MaxLength = 12;
            this.txtItemCount37.Name = "txtItemCount37";
            this.txtItemCount37.NullText = "0";
            this.txtItemCount37.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount37.TabIndex = 228;
            this.txtItemCount37.Tag = "9928";
            this.txtItemCount37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount37.TrimStart = true;
            this.txtItemCount37.UserCultureOverride = false;
            this.txtItemCount37.Value = 0;
            this.txtItemCount37.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblItem32
            // 
            this.lblItem32.AutoSize = true;
            // The negative x keeps this caption's right edge on the shared line: -29 + 281 = 252.
            // Its 281-pixel text is the widest in panel4, so it starts 29 pixels left of panel4's
            // origin.
            this.lblItem32.Location = new System.Drawing.Point(-29, 104);
            this.lblItem32.Name = "lblItem32";
            this.lblItem32.Size = new System.Drawing.Size(281, 12);
            this.lblItem32.TabIndex = 226;
            this.lblItem32.Tag = "9923";
            this.lblItem32.Text = "中医辨证论治【三级医院】【普通门诊】(50,60,80)";
            this.lblItem32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(398, 104);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 12);
            this.label35.TabIndex = 225;
            this.label35.Text = "数量";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum32
            // 
            this.txtItemSum32.CustomFormat = "#######0.00";
            this.txtItemSum32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum32.GapHeight = 0;
            // y 100 makes txtItemSum32 the top amount box in panel4, and with TabIndex 223 it is
            // the first box Tab reaches inside the panel.
            this.txtItemSum32.Location = new System.Drawing.Point(263, 100);
            this.txtItemSum32.MaxLength = 12;
            this.txtItemSum32.Name = "txtItemSum32";
            this.txtItemSum32.NullText = "0";
            this.txtItemSum32.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum32.TabIndex = 223;
            this.txtItemSum32.Tag = "9923";
            this.txtItemSum32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum32.TrimStart = true;
            this.txtItemSum32.UserCultureOverride = false;
            this.txtItemSum32.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItemSum32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount32
            // 
            this.txtItemCount32.CustomFormat = "######0";
            // txtItemCount32 takes the same int type and custom count pattern as the other count
            // boxes, so its Value starts as an int.
            this.txtItemCount32.DataType = typeof(int);
            this.txtItemCount32.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount32.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.GapHeight = 0;
        }
    }
}
