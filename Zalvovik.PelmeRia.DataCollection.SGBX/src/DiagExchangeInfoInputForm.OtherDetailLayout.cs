/*
 * Configures the rows of the other-detail fee page. Each row is a caption label (lblItemN), an
 * amount box (txtItemSumN) near x=284, a "数量" (quantity) label near x=418 and a quantity box
 * (txtItemCountN) near x=455, and the caption and boxes of a row carry the same Tag string. Amount
 * boxes show two decimals and quantity boxes hold ints; both start at zero, show "0" when empty,
 * carry an up-down spinner and share textBox_KeyPress. A red note label anchored to the bottom
 * takes its text from resources, and InitializeFinalLayout later ends these controls'
 * initialization.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using System.Text;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
	partial class DiagExchangeInfoInputForm
	{
		#region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
		private void InitializeOtherDetailLayout()
		{
		    // The resource manager bound to the form type is used here only to read label49's note
		    // text by key.
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagExchangeInfoInputForm));
		    // The amount box for row 44 accepts at most 12 characters, the same limit as every
		    // other box on this page.
		    this.txtItemSum44.MaxLength = 12;
		    this.txtItemSum44.Name = "txtItemSum44";
		    // NullText "0" makes the box display 0 while it holds no value, which matches the zero
		    // it starts with.
		    this.txtItemSum44.NullText = "0";
		    this.txtItemSum44.Size = new System.Drawing.Size(107, 21);
		    // TabIndex 204 is the highest set among these rows, so this box is the last Tab stop
		    // of the list.
		    this.txtItemSum44.TabIndex = 204;
		    // Tag "9932" is shared with lblItem44, tying the caption to its box. Every row
		    // configured here uses a different Tag string, so matching on Tag singles out one row.
		    this.txtItemSum44.Tag = "9932";
		    this.txtItemSum44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    // TrimStart removes leading spaces from what the user enters.
		    this.txtItemSum44.TrimStart = true;
		    // With UserCultureOverride off, formatting ignores the user's own changes to the
		    // regional settings and uses the culture's defaults.
		    this.txtItemSum44.UserCultureOverride = false;
		    // new decimal(int[]) takes the low, middle and high 32 bits of the 96-bit integer plus
		    // a flags word that holds the sign and scale. Four zeros give 0 with scale 0, so the
		    // box starts at zero.
		    this.txtItemSum44.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    // The UpDown buttons let the user step the value with the mouse as well as type it.
		    this.txtItemSum44.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    // All amount and quantity boxes on this page share textBox_KeyPress, so a change to
		    // that handler affects every row at once.
		    this.txtItemSum44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemCount43
		    // 
		    this.txtItemCount43.CustomFormat = "######0";
		    // txtItemCount43 holds an int, unlike the decimal amount boxes. "######0" prints whole
		    // numbers with at least one digit, so 0 shows as "0" and 25 as "25".
		    this.txtItemCount43.DataType = typeof(int);
		    this.txtItemCount43.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    // The same raw FormatInfoInheritFlags value is given to both the display and the edit
		    // format, so the box takes the same settings from its parent format whether or not it
		    // is being edited.
		    this.txtItemCount43.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount43.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount43.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    // Setting the control-level FormatType to CustomFormat is what makes the CustomFormat
		    // pattern take effect; the display and edit formats are switched to it separately
		    // above.
		    this.txtItemCount43.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount43.GapHeight = 0;
		    // The quantity box shares the Y of txtItemSum43 (433), which keeps the amount and
		    // quantity of row 43 on one line.
		    this.txtItemCount43.Location = new System.Drawing.Point(455, 433);
		    this.txtItemCount43.MaxLength = 12;
		    this.txtItemCount43.Name = "txtItemCount43";
		    this.txtItemCount43.NullText = "0";
		    this.txtItemCount43.Size = new System.Drawing.Size(82, 21);
		    // Within row 43, Tab goes from txtItemSum43 (201) to this box (203). label51's 202
		    // between them is passed over, because labels take no focus.
		    this.txtItemCount43.TabIndex = 203;
		    this.txtItemCount43.Tag = "9931";
		    this.txtItemCount43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount43.TrimStart = true;
		    this.txtItemCount43.UserCultureOverride = false;
		    // The value is set with a plain int literal, matching DataType int, whereas the amount
		    // boxes receive a decimal.
		    this.txtItemCount43.Value = 0;
		    this.txtItemCount43.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label51
		    // 
		    this.label51.AutoSize = true;
		    // label51 is row 43's quantity label. The quantity labels carry no Tag, so only the
		    // caption and the two boxes are tied together by Tag.
		    this.label51.Location = new System.Drawing.Point(419, 437);
		    this.label51.Name = "label51";
		    this.label51.Size = new System.Drawing.Size(29, 12);
		    this.label51.TabIndex = 202;
		    this.label51.Text = "数量";
		    this.label51.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum43
		    // 
		    this.txtItemSum43.CustomFormat = "#######0.00";
		    // "#######0.00" always prints two decimals, so 1234.5 shows as "1234.50" and 0 as
		    // "0.00". The widest value it shows with its eight leading placeholders, 99999999.99,
		    // is 11 characters, within the 12-character MaxLength.
		    this.txtItemSum43.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum43.GapHeight = 0;
		    this.txtItemSum43.Location = new System.Drawing.Point(285, 433);
		    this.txtItemSum43.MaxLength = 12;
		    this.txtItemSum43.Name = "txtItemSum43";
		    this.txtItemSum43.NullText = "0";
		    this.txtItemSum43.Size = new System.Drawing.Size(107, 21);
		    // The amount box of row 43 takes TabIndex 201, directly after row 42's quantity box
		    // (199) and its label (200).
		    this.txtItemSum43.TabIndex = 201;
		    this.txtItemSum43.Tag = "9931";
		    this.txtItemSum43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum43.TrimStart = true;
		    this.txtItemSum43.UserCultureOverride = false;
		    this.txtItemSum43.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum43.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label50
		    // 
		    this.label50.AutoSize = true;
		    // label50 sits at y=411, 4 px below row 42's boxes at 407. That roughly centres its 12
		    // px text against the 21 px boxes, since (21 − 12) / 2 ≈ 4.
		    this.label50.Location = new System.Drawing.Point(418, 411);
		    this.label50.Name = "label50";
		    this.label50.Size = new System.Drawing.Size(29, 12);
		    this.label50.TabIndex = 200;
		    this.label50.Text = "数量";
		    this.label50.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount42
		    // 
		    this.txtItemCount42.CustomFormat = "######0";
		    // Row 42's quantity box has the standard count settings and Tag "9930", shared with
		    // txtItemSum42 and lblItem42.
		    this.txtItemCount42.DataType = typeof(int);
		    this.txtItemCount42.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount42.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount42.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount42.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount42.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount42.GapHeight = 0;
		    this.txtItemCount42.Location = new System.Drawing.Point(455, 407);
		    this.txtItemCount42.MaxLength = 12;
		    this.txtItemCount42.Name = "txtItemCount42";
		    this.txtItemCount42.NullText = "0";
		    this.txtItemCount42.Size = new System.Drawing.Size(82, 21);
		    // TabIndex 199 follows txtItemSum42's 198, so Tab moves straight from row 42's amount
		    // to its quantity.
		    this.txtItemCount42.TabIndex = 199;
		    this.txtItemCount42.Tag = "9930";
		    this.txtItemCount42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount42.TrimStart = true;
		    this.txtItemCount42.UserCultureOverride = false;
		    this.txtItemCount42.Value = 0;
		    this.txtItemCount42.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum42
		    // 
		    this.txtItemSum42.CustomFormat = "#######0.00";
		    // Row 42's amount box sits at (284,407). Rows step down by 22 to 29 px, here 26 px
		    // from row 42 to row 43 (407 to 433).
		    this.txtItemSum42.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum42.GapHeight = 0;
		    this.txtItemSum42.Location = new System.Drawing.Point(284, 407);
		    this.txtItemSum42.MaxLength = 12;
		    this.txtItemSum42.Name = "txtItemSum42";
		    this.txtItemSum42.NullText = "0";
		    this.txtItemSum42.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum42.TabIndex = 198;
		    this.txtItemSum42.Tag = "9930";
		    this.txtItemSum42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum42.TrimStart = true;
		    this.txtItemSum42.UserCultureOverride = false;
		    this.txtItemSum42.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum42.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem44
		    // 
		    this.lblItem44.AutoSize = true;
		    // With AutoSize on, a caption label's width comes from its text. Each caption's x is
		    // chosen so that it ends at about x=282, just left of the amount column; for
		    // lblItem44, 121 + 161 = 282.
		    this.lblItem44.Location = new System.Drawing.Point(121, 463);
		    this.lblItem44.Name = "lblItem44";
		    this.lblItem44.Size = new System.Drawing.Size(161, 12);
		    this.lblItem44.TabIndex = 197;
		    this.lblItem44.Tag = "9932";
		    // The figures in parentheses are part of the caption text only. Nothing here reads or
		    // computes with them, and the boxes start at zero.
		    this.lblItem44.Text = "互联网复诊【一级医院】(20)";
		    // 
		    // lblItem43
		    // 
		    this.lblItem43.AutoSize = true;
		    // lblItem43 uses the same x and width as lblItem44 and lblItem42 because the three
		    // captions are the same length, and it sits 26 px above lblItem44.
		    this.lblItem43.Location = new System.Drawing.Point(121, 437);
		    this.lblItem43.Name = "lblItem43";
		    this.lblItem43.Size = new System.Drawing.Size(161, 12);
		    this.lblItem43.TabIndex = 196;
		    this.lblItem43.Tag = "9931";
		    this.lblItem43.Text = "互联网复诊【二级医院】(30)";
		    // 
		    // lblItem42
		    // 
		    this.lblItem42.AutoSize = true;
		    // lblItem42 heads the last group of three captions. Its y of 411 is 4 px below its
		    // boxes at 407, like label50 beside it.
		    this.lblItem42.Location = new System.Drawing.Point(121, 411);
		    this.lblItem42.Name = "lblItem42";
		    this.lblItem42.Size = new System.Drawing.Size(161, 12);
		    this.lblItem42.TabIndex = 195;
		    this.lblItem42.Tag = "9930";
		    this.lblItem42.Text = "互联网复诊【三级医院】(50)";
		    // 
		    // lblItem39
		    // 
		    this.lblItem39.AutoSize = true;
		    // Blue text is used only on captions that contain 急诊 (emergency): lblItem27,
		    // lblItem39, lblItem40 and lblItem41. The other captions keep the default colour.
		    this.lblItem39.ForeColor = System.Drawing.Color.Blue;
		    // x=61 with width 221 again ends at 282. Because AutoSize grows a label to the right
		    // from a fixed x, a longer caption would run over the amount box unless x is reduced
		    // by the same amount.
		    this.lblItem39.Location = new System.Drawing.Point(61, 363);
		    this.lblItem39.Name = "lblItem39";
		    this.lblItem39.Size = new System.Drawing.Size(221, 12);
		    this.lblItem39.TabIndex = 191;
		    this.lblItem39.Tag = "9927";
		    this.lblItem39.Text = "中医辨证论治【一级医院】【急诊】(40)";
		    this.lblItem39.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label89
		    // 
		    this.label89.AutoSize = true;
		    // label89's right edge is at 447 (418 + 29), 8 px before the quantity column at 455.
		    // Every quantity label on the page uses x=418 or 419.
		    this.label89.Location = new System.Drawing.Point(418, 363);
		    this.label89.Name = "label89";
		    this.label89.Size = new System.Drawing.Size(29, 12);
		    this.label89.TabIndex = 193;
		    this.label89.Text = "数量";
		    this.label89.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount39
		    // 
		    this.txtItemCount39.CustomFormat = "######0";
		    // Row 39 runs lblItem39 191, txtItemSum39 192, label89 193 and txtItemCount39 194 in
		    // TabIndex order, so the amount comes before the quantity.
		    this.txtItemCount39.DataType = typeof(int);
		    this.txtItemCount39.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount39.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount39.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount39.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount39.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount39.GapHeight = 0;
		    this.txtItemCount39.Location = new System.Drawing.Point(455, 359);
		    this.txtItemCount39.MaxLength = 12;
		    this.txtItemCount39.Name = "txtItemCount39";
		    this.txtItemCount39.NullText = "0";
		    this.txtItemCount39.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount39.TabIndex = 194;
		    this.txtItemCount39.Tag = "9927";
		    this.txtItemCount39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount39.TrimStart = true;
		    this.txtItemCount39.UserCultureOverride = false;
		    this.txtItemCount39.Value = 0;
		    this.txtItemCount39.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount39.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum39
		    // 
		    this.txtItemSum39.CustomFormat = "#######0.00";
		    // Row 39's amount box sits at y=359, between row 30 (336) and row 33 (385), and shares
		    // Tag "9927" with its caption and quantity box.
		    this.txtItemSum39.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum39.GapHeight = 0;
		    this.txtItemSum39.Location = new System.Drawing.Point(284, 359);
		    this.txtItemSum39.MaxLength = 12;
		    this.txtItemSum39.Name = "txtItemSum39";
		    this.txtItemSum39.NullText = "0";
		    this.txtItemSum39.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum39.TabIndex = 192;
		    this.txtItemSum39.Tag = "9927";
		    this.txtItemSum39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum39.TrimStart = true;
		    this.txtItemSum39.UserCultureOverride = false;
		    this.txtItemSum39.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum39.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum39.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum34
		    // 
		    this.txtItemSum34.CustomFormat = "#######0.00";
		    // Row 34's amount box sits at y=310, 27 px below row 40, and shares Tag "9925" with
		    // lblItem34 and txtItemCount34.
		    this.txtItemSum34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum34.GapHeight = 0;
		    this.txtItemSum34.Location = new System.Drawing.Point(284, 310);
		    this.txtItemSum34.MaxLength = 12;
		    this.txtItemSum34.Name = "txtItemSum34";
		    this.txtItemSum34.NullText = "0";
		    this.txtItemSum34.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum34.TabIndex = 188;
		    this.txtItemSum34.Tag = "9925";
		    this.txtItemSum34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum34.TrimStart = true;
		    this.txtItemSum34.UserCultureOverride = false;
		    this.txtItemSum34.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem34
		    // 
		    this.lblItem34.AutoSize = true;
		    // lblItem34's caption is 239 px wide, so x=43 keeps its right edge at 282 (43 + 239).
		    this.lblItem34.Location = new System.Drawing.Point(43, 314);
		    this.lblItem34.Name = "lblItem34";
		    this.lblItem34.Size = new System.Drawing.Size(239, 12);
		    this.lblItem34.TabIndex = 187;
		    this.lblItem34.Tag = "9925";
		    this.lblItem34.Text = "中医辨证论治【二级医院】【专家】(50,70)";
		    this.lblItem34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label80
		    // 
		    this.label80.AutoSize = true;
		    // label80 lines up with lblItem34 at y=314, 4 px below the row's boxes at 310.
		    this.label80.Location = new System.Drawing.Point(418, 314);
		    this.label80.Name = "label80";
		    this.label80.Size = new System.Drawing.Size(29, 12);
		    this.label80.TabIndex = 189;
		    this.label80.Text = "数量";
		    this.label80.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount34
		    // 
		    this.txtItemCount34.CustomFormat = "######0";
		    // Row 34's quantity box takes TabIndex 190, after the amount box (188) and label80
		    // (189).
		    this.txtItemCount34.DataType = typeof(int);
		    this.txtItemCount34.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount34.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount34.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount34.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount34.GapHeight = 0;
		    this.txtItemCount34.Location = new System.Drawing.Point(455, 310);
		    this.txtItemCount34.MaxLength = 12;
		    this.txtItemCount34.Name = "txtItemCount34";
		    this.txtItemCount34.NullText = "0";
		    this.txtItemCount34.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount34.TabIndex = 190;
		    this.txtItemCount34.Tag = "9925";
		    this.txtItemCount34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount34.TrimStart = true;
		    this.txtItemCount34.UserCultureOverride = false;
		    this.txtItemCount34.Value = 0;
		    this.txtItemCount34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum40
		    // 
		    this.txtItemSum40.CustomFormat = "#######0.00";
		    // Row 40 (Tag "9928") lies between row 31 (y=256) and row 34 (y=310) at y=283, and its
		    // TabIndex 184 also falls between theirs, 181 and 188.
		    this.txtItemSum40.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum40.GapHeight = 0;
		    this.txtItemSum40.Location = new System.Drawing.Point(284, 283);
		    this.txtItemSum40.MaxLength = 12;
		    this.txtItemSum40.Name = "txtItemSum40";
		    this.txtItemSum40.NullText = "0";
		    this.txtItemSum40.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum40.TabIndex = 184;
		    this.txtItemSum40.Tag = "9928";
		    this.txtItemSum40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum40.TrimStart = true;
		    this.txtItemSum40.UserCultureOverride = false;
		    this.txtItemSum40.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum40.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem40
		    // 
		    this.lblItem40.AutoSize = true;
		    // Blue like the other captions whose text contains 急诊. At 221 px wide it starts at
		    // x=61, the same as lblItem39.
		    this.lblItem40.ForeColor = System.Drawing.Color.Blue;
		    this.lblItem40.Location = new System.Drawing.Point(61, 287);
		    this.lblItem40.Name = "lblItem40";
		    this.lblItem40.Size = new System.Drawing.Size(221, 12);
		    this.lblItem40.TabIndex = 183;
		    this.lblItem40.Tag = "9928";
		    this.lblItem40.Text = "中医辨证论治【二级医院】【急诊】(50)";
		    this.lblItem40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label92
		    // 
		    this.label92.AutoSize = true;
		    // label92 is row 40's quantity label, 4 px below the row's boxes.
		    this.label92.Location = new System.Drawing.Point(418, 287);
		    this.label92.Name = "label92";
		    this.label92.Size = new System.Drawing.Size(29, 12);
		    this.label92.TabIndex = 185;
		    this.label92.Text = "数量";
		    this.label92.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount40
		    // 
		    this.txtItemCount40.CustomFormat = "######0";
		    // Row 40's quantity box takes TabIndex 186, two after its amount box (184), with
		    // label92's 185 between them.
		    this.txtItemCount40.DataType = typeof(int);
		    this.txtItemCount40.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount40.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount40.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount40.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount40.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount40.GapHeight = 0;
		    this.txtItemCount40.Location = new System.Drawing.Point(455, 283);
		    this.txtItemCount40.MaxLength = 12;
		    this.txtItemCount40.Name = "txtItemCount40";
		    this.txtItemCount40.NullText = "0";
		    this.txtItemCount40.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount40.TabIndex = 186;
		    this.txtItemCount40.Tag = "9928";
		    this.txtItemCount40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount40.TrimStart = true;
		    this.txtItemCount40.UserCultureOverride = false;
		    this.txtItemCount40.Value = 0;
		    this.txtItemCount40.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum31
		    // 
		    this.txtItemSum31.CustomFormat = "#######0.00";
		    // Row 31's amount box sits at y=256 with TabIndex 181 and Tag "9922".
		    this.txtItemSum31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum31.GapHeight = 0;
		    this.txtItemSum31.Location = new System.Drawing.Point(284, 256);
		    this.txtItemSum31.MaxLength = 12;
		    this.txtItemSum31.Name = "txtItemSum31";
		    this.txtItemSum31.NullText = "0";
		    this.txtItemSum31.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum31.TabIndex = 181;
		    this.txtItemSum31.Tag = "9922";
		    this.txtItemSum31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum31.TrimStart = true;
		    this.txtItemSum31.UserCultureOverride = false;
		    this.txtItemSum31.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label41
		    // 
		    this.label41.AutoSize = true;
		    // label41 sits at y=259, 3 px below its boxes at 256, where most rows use 4 px.
		    this.label41.Location = new System.Drawing.Point(418, 259);
		    this.label41.Name = "label41";
		    this.label41.Size = new System.Drawing.Size(29, 12);
		    this.label41.TabIndex = 179;
		    this.label41.Text = "数量";
		    this.label41.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // lblItem31
		    // 
		    this.lblItem31.AutoSize = true;
		    // lblItem31's 245 px caption starts at x=37 so that it still ends at 282 (37 + 245).
		    this.lblItem31.Location = new System.Drawing.Point(37, 260);
		    this.lblItem31.Name = "lblItem31";
		    this.lblItem31.Size = new System.Drawing.Size(245, 12);
		    this.lblItem31.TabIndex = 180;
		    this.lblItem31.Tag = "9922";
		    this.lblItem31.Text = "中医辨证论治【二级医院】【普通门诊】(30)";
		    this.lblItem31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount31
		    // 
		    this.txtItemCount31.CustomFormat = "######0";
		    // TabIndex 182 directly follows the amount box's 181. The quantity label label41 has
		    // 179, below both, which makes no difference because labels take no focus.
		    this.txtItemCount31.DataType = typeof(int);
		    this.txtItemCount31.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount31.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount31.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount31.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount31.GapHeight = 0;
		    this.txtItemCount31.Location = new System.Drawing.Point(455, 256);
		    this.txtItemCount31.MaxLength = 12;
		    this.txtItemCount31.Name = "txtItemCount31";
		    this.txtItemCount31.NullText = "0";
		    this.txtItemCount31.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount31.TabIndex = 182;
		    this.txtItemCount31.Tag = "9922";
		    this.txtItemCount31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount31.TrimStart = true;
		    this.txtItemCount31.UserCultureOverride = false;
		    this.txtItemCount31.Value = 0;
		    this.txtItemCount31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem41
		    // 
		    this.lblItem41.AutoSize = true;
		    // lblItem41 sits at y=236, 4 px below its boxes at 232, and is blue because its
		    // caption contains 急诊.
		    this.lblItem41.ForeColor = System.Drawing.Color.Blue;
		    this.lblItem41.Location = new System.Drawing.Point(61, 236);
		    this.lblItem41.Name = "lblItem41";
		    this.lblItem41.Size = new System.Drawing.Size(221, 12);
		    this.lblItem41.TabIndex = 175;
		    this.lblItem41.Tag = "9929";
		    this.lblItem41.Text = "中医辨证论治【三级医院】【急诊】(70)";
		    this.lblItem41.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label93
		    // 
		    this.label93.AutoSize = true;
		    // label93 is row 41's quantity label at x=418.
		    this.label93.Location = new System.Drawing.Point(418, 236);
		    this.label93.Name = "label93";
		    this.label93.Size = new System.Drawing.Size(29, 12);
		    this.label93.TabIndex = 177;
		    this.label93.Text = "数量";
		    this.label93.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum41
		    // 
		    this.txtItemSum41.CustomFormat = "#######0.00";
		    // Row 41's amount box sits at y=232, 29 px below row 32 (203), the largest step
		    // between rows on this page.
		    this.txtItemSum41.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum41.GapHeight = 0;
		    this.txtItemSum41.Location = new System.Drawing.Point(284, 232);
		    this.txtItemSum41.MaxLength = 12;
		    this.txtItemSum41.Name = "txtItemSum41";
		    this.txtItemSum41.NullText = "0";
		    this.txtItemSum41.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum41.TabIndex = 176;
		    this.txtItemSum41.Tag = "9929";
		    this.txtItemSum41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum41.TrimStart = true;
		    this.txtItemSum41.UserCultureOverride = false;
		    this.txtItemSum41.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum41.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemCount41
		    // 
		    this.txtItemCount41.CustomFormat = "######0";
		    // Row 41's quantity box: TabIndex 178 follows the amount box's 176 and label93's 177.
		    this.txtItemCount41.DataType = typeof(int);
		    this.txtItemCount41.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount41.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount41.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount41.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount41.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount41.GapHeight = 0;
		    this.txtItemCount41.Location = new System.Drawing.Point(455, 232);
		    this.txtItemCount41.MaxLength = 12;
		    this.txtItemCount41.Name = "txtItemCount41";
		    this.txtItemCount41.NullText = "0";
		    this.txtItemCount41.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount41.TabIndex = 178;
		    this.txtItemCount41.Tag = "9929";
		    this.txtItemCount41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount41.TrimStart = true;
		    this.txtItemCount41.UserCultureOverride = false;
		    this.txtItemCount41.Value = 0;
		    this.txtItemCount41.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem32
		    // 
		    this.lblItem32.AutoSize = true;
		    // lblItem32 has the widest caption, 281 px, and starts at x=2, so it ends at 283.
		    // There is almost no room left of it, and any longer caption grows to the right over
		    // the amount box.
		    this.lblItem32.Location = new System.Drawing.Point(2, 207);
		    this.lblItem32.Name = "lblItem32";
		    this.lblItem32.Size = new System.Drawing.Size(281, 12);
		    this.lblItem32.TabIndex = 171;
		    this.lblItem32.Tag = "9923";
		    this.lblItem32.Text = "中医辨证论治【三级医院】【普通门诊】(50,60,80)";
		    this.lblItem32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label70
		    // 
		    this.label70.AutoSize = true;
		    // label70 uses x=419 rather than 418, in line with row 32's quantity box, which sits
		    // at 456.
		    this.label70.Location = new System.Drawing.Point(419, 207);
		    this.label70.Name = "label70";
		    this.label70.Size = new System.Drawing.Size(29, 12);
		    this.label70.TabIndex = 173;
		    this.label70.Text = "数量";
		    this.label70.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum32
		    // 
		    this.txtItemSum32.CustomFormat = "#######0.00";
		    // Row 32's amount box shares Tag "9923" with lblItem32 and txtItemCount32 and takes
		    // TabIndex 172.
		    this.txtItemSum32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum32.GapHeight = 0;
		    this.txtItemSum32.Location = new System.Drawing.Point(285, 203);
		    this.txtItemSum32.MaxLength = 12;
		    this.txtItemSum32.Name = "txtItemSum32";
		    this.txtItemSum32.NullText = "0";
		    this.txtItemSum32.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum32.TabIndex = 172;
		    this.txtItemSum32.Tag = "9923";
		    this.txtItemSum32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum32.TrimStart = true;
		    this.txtItemSum32.UserCultureOverride = false;
		    this.txtItemSum32.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemCount32
		    // 
		    this.txtItemCount32.CustomFormat = "######0";
		    // Row 32's quantity box takes TabIndex 174, after label70's 173.
		    this.txtItemCount32.DataType = typeof(int);
		    this.txtItemCount32.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount32.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount32.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount32.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount32.GapHeight = 0;
		    this.txtItemCount32.Location = new System.Drawing.Point(456, 203);
		    this.txtItemCount32.MaxLength = 12;
		    this.txtItemCount32.Name = "txtItemCount32";
		    this.txtItemCount32.NullText = "0";
		    this.txtItemCount32.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount32.TabIndex = 174;
		    this.txtItemCount32.Tag = "9923";
		    this.txtItemCount32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount32.TrimStart = true;
		    this.txtItemCount32.UserCultureOverride = false;
		    this.txtItemCount32.Value = 0;
		    this.txtItemCount32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label69
		    // 
		    this.label69.AutoSize = true;
		    // label69 at y=105 is the topmost quantity label, beside row 29, the first row on the
		    // page (boxes at y=101).
		    this.label69.Location = new System.Drawing.Point(418, 105);
		    this.label69.Name = "label69";
		    this.label69.Size = new System.Drawing.Size(29, 12);
		    this.label69.TabIndex = 169;
		    this.label69.Text = "数量";
		    this.label69.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // lblItem29
		    // 
		    this.lblItem29.AutoSize = true;
		    // lblItem29's caption is 221 px wide, so x=61 keeps its right edge at 282.
		    this.lblItem29.Location = new System.Drawing.Point(61, 104);
		    this.lblItem29.Name = "lblItem29";
		    this.lblItem29.Size = new System.Drawing.Size(221, 12);
		    this.lblItem29.TabIndex = 167;
		    this.lblItem29.Tag = "9920";
		    this.lblItem29.Text = "二级医院医事服务费（专家）(50,70,90)";
		    this.lblItem29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum29
		    // 
		    this.txtItemSum29.CustomFormat = "#######0.00";
		    // Although row 29 is the top row, its amount box has TabIndex 168. In amount boxes,
		    // Tab order runs by TabIndex through rows 26 (105), 27 (109), 28 (113), 30 (121), 33
		    // (132), 29 (168), 32 (172), 41 (176), 31 (181), 40 (184), 34 (188), 39 (192), 42
		    // (198), 43 (201) and 44 (204), not top to bottom.
		    this.txtItemSum29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum29.GapHeight = 0;
		    this.txtItemSum29.Location = new System.Drawing.Point(284, 101);
		    this.txtItemSum29.MaxLength = 12;
		    this.txtItemSum29.Name = "txtItemSum29";
		    this.txtItemSum29.NullText = "0";
		    this.txtItemSum29.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum29.TabIndex = 168;
		    this.txtItemSum29.Tag = "9920";
		    this.txtItemSum29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum29.TrimStart = true;
		    this.txtItemSum29.UserCultureOverride = false;
		    this.txtItemSum29.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemCount29
		    // 
		    this.txtItemCount29.CustomFormat = "######0";
		    // Row 29's quantity box takes TabIndex 170, after its amount box (168) and label69
		    // (169).
		    this.txtItemCount29.DataType = typeof(int);
		    this.txtItemCount29.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount29.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount29.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount29.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount29.GapHeight = 0;
		    this.txtItemCount29.Location = new System.Drawing.Point(455, 101);
		    this.txtItemCount29.MaxLength = 12;
		    this.txtItemCount29.Name = "txtItemCount29";
		    this.txtItemCount29.NullText = "0";
		    this.txtItemCount29.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount29.TabIndex = 170;
		    this.txtItemCount29.Tag = "9920";
		    this.txtItemCount29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount29.TrimStart = true;
		    this.txtItemCount29.UserCultureOverride = false;
		    this.txtItemCount29.Value = 0;
		    this.txtItemCount29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label49
		    // 
		    this.label49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
							    | System.Windows.Forms.AnchorStyles.Left))); 
            // label49 is anchored to the bottom and left, so it keeps its distance from the bottom
            // edge of its container when that container resizes. Its bottom edge starts at y=620
            // (494 + 126).
            this.label49.ForeColor = System.Drawing.Color.Red;
		    this.label49.Location = new System.Drawing.Point(23, 494);
		    this.label49.Name = "label49";
		    this.label49.Size = new System.Drawing.Size(533, 126);
		    this.label49.TabIndex = 88;
		    // The note text lives in the resources under "label49.Text", so it is changed there
		    // and not in code. AutoSize is not set, so the text wraps inside the fixed 533×126
		    // box, centred vertically and left-aligned.
		    this.label49.Text = resources.GetString("label49.Text");
		    this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    // 
		    // lblItem33
		    // 
		    this.lblItem33.AutoSize = true;
		    // lblItem33 starts at x=43 with the same 239 px width as lblItem34, ending at 282.
		    this.lblItem33.Location = new System.Drawing.Point(43, 388);
		    this.lblItem33.Name = "lblItem33";
		    this.lblItem33.Size = new System.Drawing.Size(239, 12);
		    this.lblItem33.TabIndex = 131;
		    this.lblItem33.Tag = "9924";
		    this.lblItem33.Text = "中医辨证论治【一级医院】【专家】(40,60)";
		    this.lblItem33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label77
		    // 
		    this.label77.AutoSize = true;
		    // label77 sits at y=389, 4 px below row 33's boxes at 385.
		    this.label77.Location = new System.Drawing.Point(418, 389);
		    this.label77.Name = "label77";
		    this.label77.Size = new System.Drawing.Size(29, 12);
		    this.label77.TabIndex = 133;
		    this.label77.Text = "数量";
		    this.label77.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount33
		    // 
		    this.txtItemCount33.CustomFormat = "######0";
		    // Row 33's quantity box takes TabIndex 134, two after its amount box (132), with
		    // label77's 133 between them.
		    this.txtItemCount33.DataType = typeof(int);
		    this.txtItemCount33.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount33.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount33.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount33.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount33.GapHeight = 0;
		    this.txtItemCount33.Location = new System.Drawing.Point(455, 385);
		    this.txtItemCount33.MaxLength = 12;
		    this.txtItemCount33.Name = "txtItemCount33";
		    this.txtItemCount33.NullText = "0";
		    this.txtItemCount33.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount33.TabIndex = 134;
		    this.txtItemCount33.Tag = "9924";
		    this.txtItemCount33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount33.TrimStart = true;
		    this.txtItemCount33.UserCultureOverride = false;
		    this.txtItemCount33.Value = 0;
		    this.txtItemCount33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum33
		    // 
		    this.txtItemSum33.CustomFormat = "#######0.00";
		    // Row 33's amount box sits at y=385, 26 px below row 39, and carries Tag "9924".
		    this.txtItemSum33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum33.GapHeight = 0;
		    this.txtItemSum33.Location = new System.Drawing.Point(284, 385);
		    this.txtItemSum33.MaxLength = 12;
		    this.txtItemSum33.Name = "txtItemSum33";
		    this.txtItemSum33.NullText = "0";
		    this.txtItemSum33.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum33.TabIndex = 132;
		    this.txtItemSum33.Tag = "9924";
		    this.txtItemSum33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum33.TrimStart = true;
		    this.txtItemSum33.UserCultureOverride = false;
		    this.txtItemSum33.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem30
		    // 
		    this.lblItem30.AutoSize = true;
		    // lblItem30's 245 px caption starts at x=37, ending at 282 like lblItem31.
		    this.lblItem30.Location = new System.Drawing.Point(37, 339);
		    this.lblItem30.Name = "lblItem30";
		    this.lblItem30.Size = new System.Drawing.Size(245, 12);
		    this.lblItem30.TabIndex = 120;
		    this.lblItem30.Tag = "9921";
		    this.lblItem30.Text = "中医辨证论治【一级医院】【普通门诊】(20)";
		    this.lblItem30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // lblItem26
		    // 
		    this.lblItem26.AutoSize = true;
		    // lblItem26 is the narrowest caption, 137 px, so it starts furthest right at x=145
		    // (145 + 137 = 282).
		    this.lblItem26.Location = new System.Drawing.Point(145, 132);
		    this.lblItem26.Name = "lblItem26";
		    this.lblItem26.Size = new System.Drawing.Size(137, 12);
		    this.lblItem26.TabIndex = 104;
		    this.lblItem26.Tag = "9917";
		    this.lblItem26.Text = "一级医院医事服务费(20)";
		    this.lblItem26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label74
		    // 
		    this.label74.AutoSize = true;
		    // label74 is row 30's quantity label at y=340, 4 px below the row's boxes at 336.
		    this.label74.Location = new System.Drawing.Point(418, 340);
		    this.label74.Name = "label74";
		    this.label74.Size = new System.Drawing.Size(29, 12);
		    this.label74.TabIndex = 122;
		    this.label74.Text = "数量";
		    this.label74.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum27
		    // 
		    this.txtItemSum27.CustomFormat = "#######0.00";
		    // Row 27's amount box sits at y=152 with TabIndex 109 and Tag "9918", shared with
		    // lblItem27.
		    this.txtItemSum27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum27.GapHeight = 0;
		    this.txtItemSum27.Location = new System.Drawing.Point(284, 152);
		    this.txtItemSum27.MaxLength = 12;
		    this.txtItemSum27.Name = "txtItemSum27";
		    this.txtItemSum27.NullText = "0";
		    this.txtItemSum27.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum27.TabIndex = 109;
		    this.txtItemSum27.Tag = "9918";
		    this.txtItemSum27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum27.TrimStart = true;
		    this.txtItemSum27.UserCultureOverride = false;
		    this.txtItemSum27.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label67
		    // 
		    this.label67.AutoSize = true;
		    // label67 is row 26's quantity label at y=132, 4 px below the row's boxes at 128.
		    this.label67.Location = new System.Drawing.Point(418, 132);
		    this.label67.Name = "label67";
		    this.label67.Size = new System.Drawing.Size(29, 12);
		    this.label67.TabIndex = 106;
		    this.label67.Text = "数量";
		    this.label67.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount30
		    // 
		    this.txtItemCount30.CustomFormat = "######0";
		    // Row 30's quantity box takes TabIndex 123, after the amount box (121) and label74
		    // (122).
		    this.txtItemCount30.DataType = typeof(int);
		    this.txtItemCount30.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount30.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount30.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount30.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount30.GapHeight = 0;
		    this.txtItemCount30.Location = new System.Drawing.Point(455, 336);
		    this.txtItemCount30.MaxLength = 12;
		    this.txtItemCount30.Name = "txtItemCount30";
		    this.txtItemCount30.NullText = "0";
		    this.txtItemCount30.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount30.TabIndex = 123;
		    this.txtItemCount30.Tag = "9921";
		    this.txtItemCount30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount30.TrimStart = true;
		    this.txtItemCount30.UserCultureOverride = false;
		    this.txtItemCount30.Value = 0;
		    this.txtItemCount30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem28
		    // 
		    this.lblItem28.AutoSize = true;
		    // lblItem28's 221 px caption starts at x=61 and ends at 282, level with the other
		    // captions.
		    this.lblItem28.Location = new System.Drawing.Point(61, 180);
		    this.lblItem28.Name = "lblItem28";
		    this.lblItem28.Size = new System.Drawing.Size(221, 12);
		    this.lblItem28.TabIndex = 112;
		    this.lblItem28.Tag = "9919";
		    this.lblItem28.Text = "一级医院医事服务费（专家）(40,60,80)";
		    this.lblItem28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemCount26
		    // 
		    this.txtItemCount26.CustomFormat = "######0";
		    // Row 26's quantity box takes TabIndex 107, after its amount box (105) and label67
		    // (106).
		    this.txtItemCount26.DataType = typeof(int);
		    this.txtItemCount26.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount26.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount26.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount26.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount26.GapHeight = 0;
		    this.txtItemCount26.Location = new System.Drawing.Point(455, 128);
		    this.txtItemCount26.MaxLength = 12;
		    this.txtItemCount26.Name = "txtItemCount26";
		    this.txtItemCount26.NullText = "0";
		    this.txtItemCount26.Size = new System.Drawing.Size(82, 21);
		    this.txtItemCount26.TabIndex = 107;
		    this.txtItemCount26.Tag = "9917";
		    this.txtItemCount26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemCount26.TrimStart = true;
		    this.txtItemCount26.UserCultureOverride = false;
		    this.txtItemCount26.Value = 0;
		    this.txtItemCount26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemCount26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemSum30
		    // 
		    this.txtItemSum30.CustomFormat = "#######0.00";
		    // Row 30's amount box sits at y=336 with Tag "9921", shared with lblItem30 and
		    // txtItemCount30.
		    this.txtItemSum30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum30.GapHeight = 0;
		    this.txtItemSum30.Location = new System.Drawing.Point(284, 336);
		    this.txtItemSum30.MaxLength = 12;
		    this.txtItemSum30.Name = "txtItemSum30";
		    this.txtItemSum30.NullText = "0";
		    this.txtItemSum30.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum30.TabIndex = 121;
		    this.txtItemSum30.Tag = "9921";
		    this.txtItemSum30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum30.TrimStart = true;
		    this.txtItemSum30.UserCultureOverride = false;
		    this.txtItemSum30.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // lblItem27
		    // 
		    this.lblItem27.AutoSize = true;
		    // Blue because the caption contains 急诊. It starts at x=121 with a 161 px width, ending
		    // at 282.
		    this.lblItem27.ForeColor = System.Drawing.Color.Blue;
		    this.lblItem27.Location = new System.Drawing.Point(121, 156);
		    this.lblItem27.Name = "lblItem27";
		    this.lblItem27.Size = new System.Drawing.Size(161, 12);
		    this.lblItem27.TabIndex = 108;
		    this.lblItem27.Tag = "9918";
		    this.lblItem27.Text = "一级医院急诊医事服务费(40)";
		    this.lblItem27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum26
		    // 
		    this.txtItemSum26.CustomFormat = "#######0.00";
		    // Row 26's amount box has TabIndex 105, the lowest among the boxes set here, so Tab
		    // starts on this page's rows here at y=128 rather than at the top row.
		    this.txtItemSum26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum26.GapHeight = 0;
		    this.txtItemSum26.Location = new System.Drawing.Point(284, 128);
		    this.txtItemSum26.MaxLength = 12;
		    this.txtItemSum26.Name = "txtItemSum26";
		    this.txtItemSum26.NullText = "0";
		    this.txtItemSum26.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum26.TabIndex = 105;
		    this.txtItemSum26.Tag = "9917";
		    this.txtItemSum26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum26.TrimStart = true;
		    this.txtItemSum26.UserCultureOverride = false;
		    this.txtItemSum26.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // label64
		    // 
		    this.label64.AutoSize = true;
		    // label64 is row 27's quantity label at y=156, 4 px below the row's boxes at 152.
		    this.label64.Location = new System.Drawing.Point(418, 156);
		    this.label64.Name = "label64";
		    this.label64.Size = new System.Drawing.Size(29, 12);
		    this.label64.TabIndex = 110;
		    this.label64.Text = "数量";
		    this.label64.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // label65
		    // 
		    this.label65.AutoSize = true;
		    // label65 is row 28's quantity label at y=180, 4 px below the row's boxes at 176.
		    this.label65.Location = new System.Drawing.Point(418, 180);
		    this.label65.Name = "label65";
		    this.label65.Size = new System.Drawing.Size(29, 12);
		    this.label65.TabIndex = 114;
		    this.label65.Text = "数量";
		    this.label65.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		    // 
		    // txtItemSum28
		    // 
		    this.txtItemSum28.CustomFormat = "#######0.00";
		    // Row 28's amount box sits at y=176 with TabIndex 113 and Tag "9919".
		    this.txtItemSum28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemSum28.GapHeight = 0;
		    this.txtItemSum28.Location = new System.Drawing.Point(284, 176);
		    this.txtItemSum28.MaxLength = 12;
		    this.txtItemSum28.Name = "txtItemSum28";
		    this.txtItemSum28.NullText = "0";
		    this.txtItemSum28.Size = new System.Drawing.Size(107, 21);
		    this.txtItemSum28.TabIndex = 113;
		    this.txtItemSum28.Tag = "9919";
		    this.txtItemSum28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		    this.txtItemSum28.TrimStart = true;
		    this.txtItemSum28.UserCultureOverride = false;
		    this.txtItemSum28.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
		    this.txtItemSum28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
		    this.txtItemSum28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
		    // 
		    // txtItemCount27
		    // 
		    this.txtItemCount27.CustomFormat = "######0";
		    // Row 27's quantity box holds an int like the other count boxes and sits beside
		    // txtItemSum27 at y=152.
		    this.txtItemCount27.DataType = typeof(int);
		    this.txtItemCount27.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount27.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount27.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount27.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
		    this.txtItemCount27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
		    this.txtItemCount27.GapHeight = 0;
		    this.txtItemCount27.Location = new System.Drawing.Point(455, 152);
		    this.txtItemCount27.MaxLength = 12;
		    this.txtItemCount27.Name = "txtItemCount27";
		    // Like the other quantity boxes, it shows 0 while it holds no value.
		    this.txtItemCount27.NullText = "0";
		}
		#endregion


	}


}
