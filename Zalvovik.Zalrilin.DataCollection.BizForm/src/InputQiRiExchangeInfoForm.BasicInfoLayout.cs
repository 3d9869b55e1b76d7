/*
 * Sets up the bill-information, per-payment and transaction-list controls of the outpatient fee
 * entry form, and connects their events to handlers of the form. It then closes the layout and
 * initialization pass for these and the form's other containers. It runs as one straight sequence.
 * First it creates a resource manager and thirty-two list styles. Next it assigns each control's
 * position, size, format and tab order, and loads the four C1List combo boxes' property bags from
 * the resources. It finishes with the ResumeLayout, PerformLayout and EndInit calls, which must
 * come after every property assignment because each one completes a suspended layout or a
 * BeginInit on the same control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using C1.Win.C1Input;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputQiRiExchangeInfoForm : System.Windows.Forms.Form
    {
    	/// <summary>
    	/// Ends layout suspension and initialization for these controls, so it must run after their
    	/// properties are set.
    	/// </summary>
    	private void InitializeBasicInfoLayout()
    	{
    		// The resource manager looks up entries stored with InputQiRiExchangeInfoForm by
    		// literal key strings such as "cboHospital.PropBag" and "grdExchangeInfo.ColumnInfo".
    		// These keys must match the entry names in the form's resource file exactly. GetString
    		// returns null for a key that is not there, so a renamed entry silently loses that
    		// control's settings.
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputQiRiExchangeInfoForm));
    		// Eight styles go to each of the four combo boxes, 4 × 8 = 32. Styles 1–8 go to
    		// cboLocalOrOtherCities, 9–16 to cboOtherCitiesType, 17–24 to cboWaiGouFlag and 25–32
    		// to cboHospital. Inside each group they fill the caption, even-row, footer, heading,
    		// highlight, odd-row, selected and main style slots in that order. No Style object is
    		// shared, so changing one combo's style leaves the other three unchanged.
    		C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
    		C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
    		// The fee-amount box gets no Location in this method. Its Tag holds "TRANS_FEEAMNT",
    		// which is the upper-case middle part of its own name; txtTRANS_FEECODEPerPay below
    		// follows the same pattern with "TRANS_FEECODE".
    		this.txtTRANS_FEEAMNTPerPay.Name = "txtTRANS_FEEAMNTPerPay";
    		// NullText "0" is what the box shows when its value is null, so an empty amount reads
    		// as 0 rather than a blank field.
    		this.txtTRANS_FEEAMNTPerPay.NullText = "0";
    		this.txtTRANS_FEEAMNTPerPay.Size = new System.Drawing.Size(109, 21);
    		this.txtTRANS_FEEAMNTPerPay.TabIndex = 79;
    		this.txtTRANS_FEEAMNTPerPay.Tag = "TRANS_FEEAMNT";
    		this.txtTRANS_FEEAMNTPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    		// TrimStart drops leading blanks from typed text, so an amount entered with spaces in
    		// front is read from its first real character.
    		this.txtTRANS_FEEAMNTPerPay.TrimStart = true;
    		this.txtTRANS_FEEAMNTPerPay.UserCultureOverride = false;
    		// The decimal(int[]) constructor takes the low, middle and high 32-bit parts plus a
    		// flags word that holds the sign and scale. Four zeros give the value 0 with scale 0,
    		// so the box opens at 0 rather than at null.
    		this.txtTRANS_FEEAMNTPerPay.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
    		// This box shows the drop-down button. The two sum boxes and txtSummary below are cast
    		// from 0 instead, so no button flag is set on them.
    		this.txtTRANS_FEEAMNTPerPay.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(C1.Win.C1Input.DropDownControlButtonFlags.DropDown));
    		// 
    		// label54
    		// 
    		this.label54.AutoSize = true;
    		// The caption reads "upload bill number". It starts at x 42 and is 65 wide, so it ends
    		// at x 107, six pixels left of txtTRANS_FEECODEPerPay at x 113 on nearly the same row.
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
    		// Input is capped at 20 characters; txtDanJuHao uses the same cap.
    		this.txtTRANS_FEECODEPerPay.MaxLength = 20;
    		this.txtTRANS_FEECODEPerPay.Name = "txtTRANS_FEECODEPerPay";
    		this.txtTRANS_FEECODEPerPay.Size = new System.Drawing.Size(109, 21);
    		this.txtTRANS_FEECODEPerPay.TabIndex = 76;
    		this.txtTRANS_FEECODEPerPay.Tag = "TRANS_FEECODE";
    		this.txtTRANS_FEECODEPerPay.TrimStart = true;
    		this.txtTRANS_FEECODEPerPay.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// cmdDeletePerPay
    		// 
    		this.cmdDeletePerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    		// Delete sits at x 379 and is 57 wide, so it ends at 436. Save starts at 442 and ends
    		// at 499, leaving a 6-pixel gap. Both buttons are anchored Bottom|Right, so they keep
    		// their distance from the lower-right corner of their container when it is resized,
    		// and they move as a pair.
    		this.cmdDeletePerPay.Location = new System.Drawing.Point(379, 214);
    		this.cmdDeletePerPay.Name = "cmdDeletePerPay";
    		this.cmdDeletePerPay.Size = new System.Drawing.Size(57, 27);
    		// TabIndex 95 is one above the Save button's 94, so the Tab key reaches Save before
    		// Delete even though Delete is drawn to its left.
    		this.cmdDeletePerPay.TabIndex = 95;
    		this.cmdDeletePerPay.Tag = "1";
    		this.cmdDeletePerPay.Text = "删除";
    		// The button text means "delete". The handler name must match an EventHandler-shaped
    		// method in this form class, or the class does not compile.
    		this.cmdDeletePerPay.Click += new System.EventHandler(this.cmdDeletePerPay_Click);
    		// 
    		// btnSavePerPay
    		// 
    		this.btnSavePerPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    		this.btnSavePerPay.Location = new System.Drawing.Point(442, 214);
    		this.btnSavePerPay.Name = "btnSavePerPay";
    		this.btnSavePerPay.Size = new System.Drawing.Size(57, 27);
    		this.btnSavePerPay.TabIndex = 94;
    		this.btnSavePerPay.Tag = "1";
    		this.btnSavePerPay.Text = "确定";
    		// The button text means "confirm". Its click goes to btnSavePerPay_Click, with the
    		// same naming rule as the delete button.
    		this.btnSavePerPay.Click += new System.EventHandler(this.btnSavePerPay_Click);
    		// 
    		// txtBillCountSumPerPay
    		// 
    		this.txtBillCountSumPerPay.CustomFormat = "######0";
    		this.txtBillCountSumPerPay.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
    		this.txtBillCountSumPerPay.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
    		// Enabled false together with ReadOnly true means the user can neither focus nor edit
    		// this count total; only code can change its value.
    		this.txtBillCountSumPerPay.Enabled = false;
    		this.txtBillCountSumPerPay.GapHeight = 0;
    		this.txtBillCountSumPerPay.Location = new System.Drawing.Point(60, 122);
    		this.txtBillCountSumPerPay.MaxLength = 12;
    		this.txtBillCountSumPerPay.Name = "txtBillCountSumPerPay";
    		this.txtBillCountSumPerPay.NullText = "0";
    		this.txtBillCountSumPerPay.ReadOnly = true;
    		this.txtBillCountSumPerPay.Size = new System.Drawing.Size(52, 21);
    		this.txtBillCountSumPerPay.TabIndex = 93;
    		this.txtBillCountSumPerPay.Tag = null;
    		this.txtBillCountSumPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    		this.txtBillCountSumPerPay.TrimStart = true;
    		this.txtBillCountSumPerPay.UserCultureOverride = false;
    		// This is the same zero decimal as above, so the count starts at 0 and matches its
    		// NullText.
    		this.txtBillCountSumPerPay.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
    		this.txtBillCountSumPerPay.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// label58
    		// 
    		this.label58.AutoSize = true;
    		// The caption means "personal account payment total". It starts at x 284 and is 101
    		// wide, so it ends at 385, three pixels left of txtFeeSumPerPay at x 388. That places
    		// this caption next to that box.
    		this.label58.Location = new System.Drawing.Point(284, 125);
    		this.label58.Name = "label58";
    		this.label58.Size = new System.Drawing.Size(101, 12);
    		this.label58.TabIndex = 92;
    		this.label58.Text = "个人账户支付合计";
    		this.label58.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// label57
    		// 
    		this.label57.AutoSize = true;
    		// The caption means "total amount sum". It spans x 115 to 180 on the same row as
    		// label58.
    		this.label57.Location = new System.Drawing.Point(115, 125);
    		this.label57.Name = "label57";
    		this.label57.Size = new System.Drawing.Size(65, 12);
    		this.label57.TabIndex = 91;
    		this.label57.Text = "总金额合计";
    		this.label57.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// txtFeeSumPerPay
    		// 
    		this.txtFeeSumPerPay.CustomFormat = "######0.00";
    		this.txtFeeSumPerPay.Enabled = false;
    		// Setting FormatType to CustomFormat is what makes the CustomFormat pattern above take
    		// effect for display.
    		this.txtFeeSumPerPay.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtFeeSumPerPay.GapHeight = 0;
    		this.txtFeeSumPerPay.Location = new System.Drawing.Point(388, 122);
    		this.txtFeeSumPerPay.MaxLength = 12;
    		this.txtFeeSumPerPay.Name = "txtFeeSumPerPay";
    		this.txtFeeSumPerPay.NullText = "0.00";
    		// Like the count total, this sum is disabled and read-only, so it only shows values
    		// that code writes into it.
    		this.txtFeeSumPerPay.ReadOnly = true;
    		this.txtFeeSumPerPay.Size = new System.Drawing.Size(98, 21);
    		this.txtFeeSumPerPay.TabIndex = 90;
    		this.txtFeeSumPerPay.Tag = null;
    		this.txtFeeSumPerPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    		this.txtFeeSumPerPay.TrimStart = true;
    		this.txtFeeSumPerPay.UserCultureOverride = false;
    		this.txtFeeSumPerPay.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
    		this.txtFeeSumPerPay.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// panel2
    		// 
    		this.panel2.Controls.Add(this.txtSummary);
    		this.panel2.Controls.Add(this.label32);
    		this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
    		this.panel2.Location = new System.Drawing.Point(3, 262);
    		this.panel2.Name = "panel2";
    		// A height of 30 fits the 21-pixel txtSummary placed at y 4, which ends at y 25.
    		this.panel2.Size = new System.Drawing.Size(583, 30);
    		this.panel2.TabIndex = 46;
    		// 
    		// txtSummary
    		// 
    		this.txtSummary.CustomFormat = "#######0.00";
    		this.txtSummary.DataType = typeof(double);
    		this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtSummary.GapHeight = 0;
    		this.txtSummary.Location = new System.Drawing.Point(123, 4);
    		this.txtSummary.Name = "txtSummary";
    		this.txtSummary.NullText = "0";
    		// This box runs from x 123 to 553, which leaves 30 pixels to the right edge of the
    		// 583-wide panel.
    		this.txtSummary.Size = new System.Drawing.Size(430, 21);
    		this.txtSummary.TabIndex = 45;
    		this.txtSummary.Tag = null;
    		this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    		this.txtSummary.Value = Convert.ToDouble(0);
    		this.txtSummary.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// label32
    		// 
    		this.label32.AutoSize = true;
    		// The caption means "total (shortcut: +)". The same blue is used on label61, label3,
    		// label60, label40, label4 and label2.
    		this.label32.ForeColor = System.Drawing.Color.Blue;
    		this.label32.Location = new System.Drawing.Point(10, 8);
    		this.label32.Name = "label32";
    		this.label32.Size = new System.Drawing.Size(107, 12);
    		this.label32.TabIndex = 23;
    		this.label32.Text = "合计（快捷键：+）";
    		this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// grpBillInfo
    		// 
    		this.grpBillInfo.Controls.Add(this.plOutHospName);
    		this.grpBillInfo.Controls.Add(this.plBasic);
    		this.grpBillInfo.Controls.Add(this.cboHospital);
    		this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
    		this.grpBillInfo.Controls.Add(this.label2);
    		// Dock Top keeps the group across the top of its parent at its fixed height of 231,
    		// while the width follows the parent.
    		this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
    		this.grpBillInfo.Location = new System.Drawing.Point(0, 0);
    		this.grpBillInfo.Name = "grpBillInfo";
    		this.grpBillInfo.Size = new System.Drawing.Size(589, 231);
    		this.grpBillInfo.TabIndex = 13;
    		this.grpBillInfo.TabStop = false;
    		this.grpBillInfo.Text = "单据信息";
    		// 
    		// plOutHospName
    		// 
    		this.plOutHospName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
    		// plOutHospName holds only the out-of-town hospital name box and its caption, so code
    		// can move or hide the pair as one control.
    		this.plOutHospName.Controls.Add(this.txtOutHospName);
    		this.plOutHospName.Controls.Add(this.label17);
    		// The panel starts at y 35 and is 23 high, so it ends at y 58, one pixel above plBasic
    		// at y 59. Growing it would overlap plBasic unless plBasic moves too.
    		this.plOutHospName.Location = new System.Drawing.Point(3, 35);
    		this.plOutHospName.Name = "plOutHospName";
    		this.plOutHospName.Size = new System.Drawing.Size(583, 23);
    		this.plOutHospName.TabIndex = 18;
    		// 
    		// txtOutHospName
    		// 
    		this.txtOutHospName.Enabled = false;
    		this.txtOutHospName.Location = new System.Drawing.Point(91, 2);
    		this.txtOutHospName.MaxLength = 100;
    		this.txtOutHospName.Name = "txtOutHospName";
    		this.txtOutHospName.Size = new System.Drawing.Size(260, 21);
    		this.txtOutHospName.TabIndex = 1;
    		// 
    		// label17
    		// 
    		this.label17.AutoSize = true;
    		this.label17.Location = new System.Drawing.Point(5, 9);
    		this.label17.Name = "label17";
    		this.label17.Size = new System.Drawing.Size(77, 12);
    		this.label17.TabIndex = 0;
    		// The caption means "out-of-town hospital name".
    		this.label17.Text = "外埠医院名称";
    		// 
    		// plBasic
    		// 
    		this.plBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
    		// Controls.Add appends to the collection, and the first control added is at the front
    		// of the z-order. The fields here do not overlap, so the order only matters if
    		// positions change.
    		this.plBasic.Controls.Add(this.txtElectronicInfo_Date);
    		this.plBasic.Controls.Add(this.label37);
    		this.plBasic.Controls.Add(this.txtOccurDate);
    		this.plBasic.Controls.Add(this.txtElectronicInfo_Check);
    		this.plBasic.Controls.Add(this.label36);
    		this.plBasic.Controls.Add(this.txtElectronicInvoice_FEE);
    		this.plBasic.Controls.Add(this.label31);
    		this.plBasic.Controls.Add(this.txtElectronicInvoice_NO);
    		this.plBasic.Controls.Add(this.label33);
    		this.plBasic.Controls.Add(this.txtElectronicInvoice_CODE);
    		this.plBasic.Controls.Add(this.label63);
    		this.plBasic.Controls.Add(this.label61);
    		this.plBasic.Controls.Add(this.label3);
    		this.plBasic.Controls.Add(this.txtChuYuanRiQi);
    		this.plBasic.Controls.Add(this.txtBillCount);
    		this.plBasic.Controls.Add(this.label60);
    		this.plBasic.Controls.Add(this.txtDanJuHao);
    		this.plBasic.Controls.Add(this.txtRuYuanRiQi);
    		this.plBasic.Controls.Add(this.cboLocalOrOtherCities);
    		this.plBasic.Controls.Add(this.label40);
    		this.plBasic.Controls.Add(this.cboOtherCitiesType);
    		this.plBasic.Controls.Add(this.cboWaiGouFlag);
    		this.plBasic.Controls.Add(this.label6);
    		this.plBasic.Controls.Add(this.label4);
    		this.plBasic.Controls.Add(this.label7);
    		this.plBasic.Controls.Add(this.label5);
    		// plBasic uses two columns. Fields sit at x 92 on the left and at x 318 on the right.
    		// The rows are at about y 2, 26, 50, 75, 98, 120 and 142. Captions are right-aligned
    		// so that they end just left of each field.
    		this.plBasic.Location = new System.Drawing.Point(3, 59);
    		this.plBasic.Name = "plBasic";
    		// The width is 586 from x 3 inside the 589-wide group. The Top|Left|Right anchor
    		// stretches it when the group widens.
    		this.plBasic.Size = new System.Drawing.Size(586, 168);
    		this.plBasic.TabIndex = 1;
    		// 
    		// txtElectronicInfo_Date
    		// 
    		this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    		// The format is a four-digit year, a two-digit month and a two-digit day joined by
    		// hyphens. All four date boxes in this panel use it.
    		this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
    		// EmptyAsNull makes cleared text produce a null value rather than a parse failure, so
    		// an invoice date can be left out.
    		this.txtElectronicInfo_Date.EmptyAsNull = true;
    		this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtElectronicInfo_Date.Location = new System.Drawing.Point(92, 120);
    		this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
    		// A width of 450 from x 92 ends at 542, which is the same right edge as the 224-wide
    		// right-column fields starting at 318. This one box spans both columns.
    		this.txtElectronicInfo_Date.Size = new System.Drawing.Size(450, 21);
    		this.txtElectronicInfo_Date.TabIndex = 162;
    		this.txtElectronicInfo_Date.Tag = null;
    		this.txtElectronicInfo_Date.TrimStart = true;
    		this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// The flags are cast from 0, so no drop-down button is shown on this date box.
    		this.txtElectronicInfo_Date.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// label37
    		// 
    		this.label37.AutoSize = true;
    		this.label37.Location = new System.Drawing.Point(33, 125);
    		this.label37.Name = "label37";
    		this.label37.Size = new System.Drawing.Size(53, 12);
    		this.label37.TabIndex = 104;
    		// The caption means "invoice date".
    		this.label37.Text = "开票日期";
    		// 
    		// txtOccurDate
    		// 
    		this.txtOccurDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.txtOccurDate.Calendar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    		this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
    		this.txtOccurDate.EmptyAsNull = true;
    		this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtOccurDate.Location = new System.Drawing.Point(92, 2);
    		this.txtOccurDate.Name = "txtOccurDate";
    		this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
    		this.txtOccurDate.TabIndex = 117;
    		this.txtOccurDate.Tag = null;
    		this.txtOccurDate.TrimStart = true;
    		this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		this.txtOccurDate.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// txtElectronicInfo_Check
    		// 
    		this.txtElectronicInfo_Check.Location = new System.Drawing.Point(318, 99);
    		// The check code accepts at most 6 characters.
    		this.txtElectronicInfo_Check.MaxLength = 6;
    		this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
    		this.txtElectronicInfo_Check.Size = new System.Drawing.Size(224, 21);
    		this.txtElectronicInfo_Check.TabIndex = 161;
    		this.txtElectronicInfo_Check.Tag = null;
    		this.txtElectronicInfo_Check.TrimStart = true;
    		this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// label36
    		// 
    		this.label36.AutoSize = true;
    		this.label36.Location = new System.Drawing.Point(230, 104);
    		this.label36.Name = "label36";
    		this.label36.Size = new System.Drawing.Size(89, 12);
    		this.label36.TabIndex = 98;
    		// The caption means "electronic invoice check code".
    		this.label36.Text = "电子发票校验码";
    		// 
    		// 电子发票金额
    		// 
    		this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
    		this.txtElectronicInvoice_FEE.EmptyAsNull = true;
    		this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtElectronicInvoice_FEE.GapHeight = 0;
    		this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(92, 98);
    		this.txtElectronicInvoice_FEE.MaxLength = 12;
    		this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
    		this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(111, 21);
    		this.txtElectronicInvoice_FEE.TabIndex = 160;
    		this.txtElectronicInvoice_FEE.Tag = null;
    		this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    		this.txtElectronicInvoice_FEE.TrimStart = true;
    		this.txtElectronicInvoice_FEE.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// label31
    		// 
    		this.label31.AutoSize = true;
    		this.label31.Location = new System.Drawing.Point(9, 103);
    		this.label31.Name = "label31";
    		this.label31.Size = new System.Drawing.Size(77, 12);
    		this.label31.TabIndex = 59;
    		this.label31.Text = "电子发票金额";
    		// 
    		// 电子发票号码
    		// 
    		this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(318, 75);
    		// The invoice number accepts at most 10 characters, and the invoice code below accepts
    		// at most 8.
    		this.txtElectronicInvoice_NO.MaxLength = 10;
    		this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
    		this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(224, 21);
    		this.txtElectronicInvoice_NO.TabIndex = 158;
    		this.txtElectronicInvoice_NO.Tag = null;
    		this.txtElectronicInvoice_NO.TrimStart = true;
    		this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// label33
    		// 
    		this.label33.AutoSize = true;
    		this.label33.Location = new System.Drawing.Point(242, 79);
    		this.label33.Name = "label33";
    		this.label33.Size = new System.Drawing.Size(77, 12);
    		this.label33.TabIndex = 57;
    		// The caption means "electronic invoice number".
    		this.label33.Text = "电子发票号码";
    		// 
    		// 电子发票代码
    		// 
    		this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(92, 75);
    		this.txtElectronicInvoice_CODE.MaxLength = 8;
    		this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
    		this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(111, 21);
    		this.txtElectronicInvoice_CODE.TabIndex = 156;
    		this.txtElectronicInvoice_CODE.Tag = null;
    		this.txtElectronicInvoice_CODE.TrimStart = true;
    		this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// label63
    		// 
    		this.label63.AutoSize = true;
    		this.label63.Location = new System.Drawing.Point(9, 79);
    		this.label63.Name = "label63";
    		this.label63.Size = new System.Drawing.Size(77, 12);
    		this.label63.TabIndex = 55;
    		// The caption means "electronic invoice code".
    		this.label63.Text = "电子发票代码";
    		// 
    		// label61
    		// 
    		this.label61.AutoSize = true;
    		this.label61.ForeColor = System.Drawing.Color.Blue;
    		this.label61.Location = new System.Drawing.Point(259, 146);
    		this.label61.Name = "label61";
    		this.label61.Size = new System.Drawing.Size(53, 12);
    		this.label61.TabIndex = 27;
    		// The caption means "discharge date" and is drawn in the shared blue.
    		this.label61.Text = "出院日期";
    		this.label61.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// label3
    		// 
    		this.label3.AutoSize = true;
    		this.label3.ForeColor = System.Drawing.Color.Blue;
    		this.label3.Location = new System.Drawing.Point(9, 6);
    		this.label3.Name = "label3";
    		this.label3.Size = new System.Drawing.Size(77, 12);
    		this.label3.TabIndex = 1;
    		// The caption means "fee occurrence date", for txtOccurDate on the same row.
    		this.label3.Text = "费用发生日期";
    		this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// txtChuYuanRiQi
    		// 
    		this.txtChuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.txtChuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    		this.txtChuYuanRiQi.CustomFormat = "yyyy-MM-dd";
    		this.txtChuYuanRiQi.EmptyAsNull = true;
    		this.txtChuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtChuYuanRiQi.Location = new System.Drawing.Point(318, 142);
    		this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
    		this.txtChuYuanRiQi.Size = new System.Drawing.Size(224, 21);
    		this.txtChuYuanRiQi.TabIndex = 164;
    		this.txtChuYuanRiQi.Tag = null;
    		this.txtChuYuanRiQi.TrimStart = true;
    		this.txtChuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		this.txtChuYuanRiQi.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// txtBillCount
    		// 
    		this.txtBillCount.CustomFormat = "##0";
    		this.txtBillCount.DataType = typeof(long);
    		this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtBillCount.Location = new System.Drawing.Point(92, 51);
    		this.txtBillCount.Name = "txtBillCount";
    		this.txtBillCount.NullText = "0";
    		this.txtBillCount.Size = new System.Drawing.Size(111, 21);
    		this.txtBillCount.TabIndex = 122;
    		this.txtBillCount.Tag = null;
    		this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    		// The value is cast to long to match DataType, so the bill count starts at 1 rather
    		// than 0, while NullText still shows "0" for a null value.
    		this.txtBillCount.Value = ((long)(1));
    		this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// label60
    		// 
    		this.label60.AutoSize = true;
    		this.label60.ForeColor = System.Drawing.Color.Blue;
    		this.label60.Location = new System.Drawing.Point(33, 146);
    		this.label60.Name = "label60";
    		this.label60.Size = new System.Drawing.Size(53, 12);
    		this.label60.TabIndex = 25;
    		// The caption means "admission date".
    		this.label60.Text = "入院日期";
    		this.label60.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// txtDanJuHao
    		// 
    		this.txtDanJuHao.Location = new System.Drawing.Point(318, 2);
    		// The bill number accepts up to 20 characters. Unlike its neighbours, it has no
    		// TrimStart, so leading blanks are kept.
    		this.txtDanJuHao.MaxLength = 20;
    		this.txtDanJuHao.Name = "txtDanJuHao";
    		this.txtDanJuHao.Size = new System.Drawing.Size(224, 21);
    		this.txtDanJuHao.TabIndex = 119;
    		this.txtDanJuHao.Tag = null;
    		this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		// 
    		// txtRuYuanRiQi
    		// 
    		this.txtRuYuanRiQi.CustomFormat = "yyyy-MM-dd";
    		this.txtRuYuanRiQi.EmptyAsNull = true;
    		this.txtRuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
    		this.txtRuYuanRiQi.Location = new System.Drawing.Point(92, 142);
    		this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
    		this.txtRuYuanRiQi.Size = new System.Drawing.Size(111, 21);
    		this.txtRuYuanRiQi.TabIndex = 163;
    		this.txtRuYuanRiQi.Tag = null;
    		this.txtRuYuanRiQi.TrimStart = true;
    		this.txtRuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
    		this.txtRuYuanRiQi.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(0));
    		// 
    		// cboLocalOrOtherCities
    		// 
    		this.cboLocalOrOtherCities.AddItemSeparator = ';';
    		this.cboLocalOrOtherCities.Caption = "";
    		this.cboLocalOrOtherCities.CaptionHeight = 17;
    		this.cboLocalOrOtherCities.CaptionStyle = style1;
    		this.cboLocalOrOtherCities.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
    		this.cboLocalOrOtherCities.ColumnCaptionHeight = 18;
    		this.cboLocalOrOtherCities.ColumnFooterHeight = 18;
    		this.cboLocalOrOtherCities.ColumnHeaders = false;
    		// DropdownList limits input to the entries in the list; free text cannot be typed in.
    		this.cboLocalOrOtherCities.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
    		this.cboLocalOrOtherCities.ContentHeight = 16;
    		this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
    		this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
    		this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
    		this.cboLocalOrOtherCities.EditorHeight = 16;
    		this.cboLocalOrOtherCities.EvenRowStyle = style2;
    		this.cboLocalOrOtherCities.ExtendRightColumn = true;
    		this.cboLocalOrOtherCities.FooterStyle = style3;
    		this.cboLocalOrOtherCities.GapHeight = 2;
    		this.cboLocalOrOtherCities.HeadingStyle = style4;
    		this.cboLocalOrOtherCities.HighLightRowStyle = style5;
    		// The image is read from the resources under "cboLocalOrOtherCities.Images". The other
    		// three combos follow the same key pattern.
    		this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
    		this.cboLocalOrOtherCities.ItemHeight = 15;
    		this.cboLocalOrOtherCities.Location = new System.Drawing.Point(92, 26);
    		// Characters typed within 2000 ms of each other join into one incremental search.
    		// After a longer pause, the search starts again from the next key.
    		this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
    		// At most 5 rows show in the drop-down before it scrolls.
    		this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
    		this.cboLocalOrOtherCities.MaxLength = 32767;
    		this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
    		this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
    		this.cboLocalOrOtherCities.OddRowStyle = style6;
    		this.cboLocalOrOtherCities.PartialRightColumn = false;
    		this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
    		this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
    		this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
    		this.cboLocalOrOtherCities.SelectedStyle = style7;
    		this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
    		this.cboLocalOrOtherCities.Style = style8;
    		this.cboLocalOrOtherCities.TabIndex = 120;
    		// A change of the local/out-of-town choice calls
    		// cboLocalOrOtherCities_SelectedValueChanged. It is the only combo in plBasic with a
    		// handler.
    		this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
    		// PropBag carries the remaining combo settings as one serialized string stored under
    		// this resource key. It is assigned after the individual properties, as in the other
    		// three combos.
    		this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
    		// 
    		// label40
    		// 
    		this.label40.AutoSize = true;
    		this.label40.ForeColor = System.Drawing.Color.Blue;
    		this.label40.Location = new System.Drawing.Point(242, 55);
    		this.label40.Name = "label40";
    		this.label40.Size = new System.Drawing.Size(77, 12);
    		this.label40.TabIndex = 23;
    		// The caption means "outsourced prescription flag", for cboWaiGouFlag on the same row.
    		this.label40.Text = "外购处方标识";
    		this.label40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// cboOtherCitiesType
    		// 
    		this.cboOtherCitiesType.AddItemSeparator = ';';
    		this.cboOtherCitiesType.Caption = "";
    		this.cboOtherCitiesType.CaptionHeight = 17;
    		this.cboOtherCitiesType.CaptionStyle = style9;
    		this.cboOtherCitiesType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
    		this.cboOtherCitiesType.ColumnCaptionHeight = 18;
    		this.cboOtherCitiesType.ColumnFooterHeight = 18;
    		this.cboOtherCitiesType.ColumnHeaders = false;
    		this.cboOtherCitiesType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
    		this.cboOtherCitiesType.ContentHeight = 16;
    		this.cboOtherCitiesType.DeadAreaBackColor = System.Drawing.Color.Empty;
    		this.cboOtherCitiesType.EditorBackColor = System.Drawing.SystemColors.Window;
    		this.cboOtherCitiesType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.cboOtherCitiesType.EditorForeColor = System.Drawing.SystemColors.WindowText;
    		this.cboOtherCitiesType.EditorHeight = 16;
    		this.cboOtherCitiesType.EvenRowStyle = style10;
    		this.cboOtherCitiesType.ExtendRightColumn = true;
    		this.cboOtherCitiesType.FooterStyle = style11;
    		this.cboOtherCitiesType.GapHeight = 2;
    		this.cboOtherCitiesType.HeadingStyle = style12;
    		this.cboOtherCitiesType.HighLightRowStyle = style13;
    		this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
    		this.cboOtherCitiesType.ItemHeight = 15;
    		this.cboOtherCitiesType.Location = new System.Drawing.Point(318, 26);
    		this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
    		this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
    		this.cboOtherCitiesType.MaxLength = 32767;
    		this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
    		this.cboOtherCitiesType.Name = "cboOtherCitiesType";
    		this.cboOtherCitiesType.OddRowStyle = style14;
    		this.cboOtherCitiesType.PartialRightColumn = false;
    		this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
    		this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
    		this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
    		this.cboOtherCitiesType.SelectedStyle = style15;
    		this.cboOtherCitiesType.Size = new System.Drawing.Size(224, 22);
    		this.cboOtherCitiesType.Style = style16;
    		this.cboOtherCitiesType.TabIndex = 121;
    		this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
    		// 
    		// cboWaiGouFlag
    		// 
    		this.cboWaiGouFlag.AddItemSeparator = ';';
    		this.cboWaiGouFlag.Caption = "";
    		this.cboWaiGouFlag.CaptionHeight = 17;
    		this.cboWaiGouFlag.CaptionStyle = style17;
    		this.cboWaiGouFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
    		this.cboWaiGouFlag.ColumnCaptionHeight = 18;
    		this.cboWaiGouFlag.ColumnFooterHeight = 18;
    		this.cboWaiGouFlag.ColumnHeaders = false;
    		this.cboWaiGouFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
    		this.cboWaiGouFlag.ContentHeight = 16;
    		this.cboWaiGouFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
    		this.cboWaiGouFlag.EditorBackColor = System.Drawing.SystemColors.Window;
    		this.cboWaiGouFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.cboWaiGouFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
    		this.cboWaiGouFlag.EditorHeight = 16;
    		this.cboWaiGouFlag.EvenRowStyle = style18;
    		this.cboWaiGouFlag.ExtendRightColumn = true;
    		this.cboWaiGouFlag.FooterStyle = style19;
    		this.cboWaiGouFlag.GapHeight = 2;
    		this.cboWaiGouFlag.HeadingStyle = style20;
    		this.cboWaiGouFlag.HighLightRowStyle = style21;
    		this.cboWaiGouFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWaiGouFlag.Images"))));
    		this.cboWaiGouFlag.ItemHeight = 15;
    		this.cboWaiGouFlag.Location = new System.Drawing.Point(318, 50);
    		this.cboWaiGouFlag.MatchEntryTimeout = ((long)(2000));
    		this.cboWaiGouFlag.MaxDropDownItems = ((short)(5));
    		this.cboWaiGouFlag.MaxLength = 32767;
    		this.cboWaiGouFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
    		this.cboWaiGouFlag.Name = "cboWaiGouFlag";
    		this.cboWaiGouFlag.OddRowStyle = style22;
    		this.cboWaiGouFlag.PartialRightColumn = false;
    		this.cboWaiGouFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
    		this.cboWaiGouFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
    		this.cboWaiGouFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
    		this.cboWaiGouFlag.SelectedStyle = style23;
    		this.cboWaiGouFlag.Size = new System.Drawing.Size(224, 22);
    		this.cboWaiGouFlag.Style = style24;
    		this.cboWaiGouFlag.TabIndex = 124;
    		this.cboWaiGouFlag.PropBag = resources.GetString("cboWaiGouFlag.PropBag");
    		// 
    		// label6
    		// 
    		this.label6.AutoSize = true;
    		this.label6.Location = new System.Drawing.Point(272, 6);
    		this.label6.Name = "label6";
    		this.label6.Size = new System.Drawing.Size(41, 12);
    		this.label6.TabIndex = 4;
    		// The caption means "bill number", for txtDanJuHao.
    		this.label6.Text = "单据号";
    		this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// label4
    		// 
    		this.label4.AutoSize = true;
    		this.label4.ForeColor = System.Drawing.Color.Blue;
    		this.label4.Location = new System.Drawing.Point(27, 31);
    		this.label4.Name = "label4";
    		this.label4.Size = new System.Drawing.Size(59, 12);
    		this.label4.TabIndex = 2;
    		// The caption means "local/out-of-town", for cboLocalOrOtherCities.
    		this.label4.Text = "本埠/外埠";
    		this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// label7
    		// 
    		this.label7.AutoSize = true;
    		this.label7.Location = new System.Drawing.Point(260, 31);
    		this.label7.Name = "label7";
    		this.label7.Size = new System.Drawing.Size(53, 12);
    		this.label7.TabIndex = 5;
    		// The caption means "out-of-town category", for cboOtherCitiesType.
    		this.label7.Text = "外埠类别";
    		this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// label5
    		// 
    		this.label5.AutoSize = true;
    		this.label5.Location = new System.Drawing.Point(33, 55);
    		this.label5.Name = "label5";
    		this.label5.Size = new System.Drawing.Size(53, 12);
    		this.label5.TabIndex = 3;
    		// The caption means "bill count", for txtBillCount.
    		this.label5.Text = "单据张数";
    		this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// cboHospital
    		// 
    		this.cboHospital.AddItemSeparator = ';';
    		this.cboHospital.Caption = "";
    		this.cboHospital.CaptionHeight = 17;
    		this.cboHospital.CaptionStyle = style25;
    		this.cboHospital.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
    		this.cboHospital.ColumnCaptionHeight = 18;
    		this.cboHospital.ColumnFooterHeight = 18;
    		this.cboHospital.ColumnHeaders = false;
    		this.cboHospital.ContentHeight = 16;
    		this.cboHospital.DeadAreaBackColor = System.Drawing.Color.Empty;
    		this.cboHospital.EditorBackColor = System.Drawing.SystemColors.Window;
    		this.cboHospital.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.cboHospital.EditorForeColor = System.Drawing.SystemColors.WindowText;
    		this.cboHospital.EditorHeight = 16;
    		this.cboHospital.EvenRowStyle = style26;
    		this.cboHospital.ExtendRightColumn = true;
    		this.cboHospital.FooterStyle = style27;
    		this.cboHospital.GapHeight = 2;
    		this.cboHospital.HeadingStyle = style28;
    		this.cboHospital.HighLightRowStyle = style29;
    		this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
    		this.cboHospital.ItemHeight = 15;
    		// cboHospital sits directly in grpBillInfo at x 93 and is 260 wide, so it ends at 353,
    		// six pixels before chkShowAllHosp at x 359.
    		this.cboHospital.Location = new System.Drawing.Point(93, 13);
    		this.cboHospital.MatchEntryTimeout = ((long)(2000));
    		this.cboHospital.MaxDropDownItems = ((short)(5));
    		this.cboHospital.MaxLength = 32767;
    		this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
    		this.cboHospital.Name = "cboHospital";
    		this.cboHospital.OddRowStyle = style30;
    		this.cboHospital.PartialRightColumn = false;
    		this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
    		this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
    		this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
    		this.cboHospital.SelectedStyle = style31;
    		this.cboHospital.Size = new System.Drawing.Size(260, 22);
    		this.cboHospital.Style = style32;
    		this.cboHospital.TabIndex = 116;
    		// Both a value change and a key release reach handlers of this form, so the hospital
    		// list reacts to selection and to typing.
    		this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
    		this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
    		this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
    		// 
    		// chkShowAllHosp
    		// 
    		this.chkShowAllHosp.AutoSize = true;
    		this.chkShowAllHosp.Location = new System.Drawing.Point(359, 16);
    		this.chkShowAllHosp.Name = "chkShowAllHosp";
    		this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
    		this.chkShowAllHosp.TabIndex = 17;
    		// The check box text means "show all medical institutions". A toggle calls
    		// chkShowAllHosp_CheckedChanged.
    		this.chkShowAllHosp.Text = "显示全部医疗机构";
    		this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
    		// 
    		// label2
    		// 
    		this.label2.AutoSize = true;
    		this.label2.ForeColor = System.Drawing.Color.Blue;
    		this.label2.Location = new System.Drawing.Point(10, 18);
    		this.label2.Name = "label2";
    		this.label2.Size = new System.Drawing.Size(77, 12);
    		this.label2.TabIndex = 0;
    		// The caption means "designated medical institution", for cboHospital.
    		this.label2.Text = "定点医疗机构";
    		this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
    		// 
    		// grpExchangeInfo
    		// 
    		this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
    		// Dock Fill gives the group whatever space the form's other docked controls leave
    		// over.
    		this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.grpExchangeInfo.Location = new System.Drawing.Point(0, 72);
    		this.grpExchangeInfo.Name = "grpExchangeInfo";
    		this.grpExchangeInfo.Size = new System.Drawing.Size(319, 526);
    		this.grpExchangeInfo.TabIndex = 12;
    		this.grpExchangeInfo.TabStop = false;
    		this.grpExchangeInfo.Text = "交易信息";
    		// 
    		// grdExchangeInfo
    		// 
    		this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
    		this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
    		this.grdExchangeInfo.Name = "grdExchangeInfo";
    		this.grdExchangeInfo.Rows.DefaultSize = 18;
    		// Rows.Count includes the fixed header rows, so with one fixed row this leaves ten
    		// rows for data.
    		this.grdExchangeInfo.Rows.Count = 11;
    		// ListBox mode selects whole rows, and more than one row can be selected.
    		this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
    		this.grdExchangeInfo.Size = new System.Drawing.Size(313, 506);
    		this.grdExchangeInfo.TabIndex = 0;
    		// grdExchangeInfo_SelChange runs whenever the grid selection changes.
    		this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
    		// 
    		// InputQiRiExchangeInfoForm
    		// 
    		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    		this.ClientSize = new System.Drawing.Size(908, 640);
    		// Docking lays out controls in reverse z-order, so the control added last is docked
    		// first. grpExchangeInfo is added first, so its Fill is worked out last and takes only
    		// the space panel1, groupSearch and pnlBottom leave.
    		this.Controls.Add(this.grpExchangeInfo);
    		this.Controls.Add(this.panel1);
    		this.Controls.Add(this.groupSearch);
    		this.Controls.Add(this.pnlBottom);
    		// The form uses the same 9-point font as the combo editors, and AutoScaleDimensions is
    		// measured against it.
    		this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		// KeyPreview routes key presses to the form's KeyDown and KeyUp handlers before the
    		// focused control, so a key such as the + shortcut named on label32 reaches the form
    		// from any field.
    		this.KeyPreview = true;
    		this.Name = "InputQiRiExchangeInfoForm";
    		// The title means "medical fee entry – ordinary outpatient fee entry".
    		this.Text = "医疗费用录入－－普通门诊费用录入";
    		this.Load += new System.EventHandler(this.InputQiRiExchangeInfoForm_Load);
    		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputQiRiExchangeInfoForm_KeyDown);
    		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputQiRiExchangeInfoForm_KeyUp);
    		// Each ResumeLayout(false) ends a SuspendLayout on the same control without an
    		// immediate layout pass. Where PerformLayout follows, that container is laid out at
    		// once.
    		this.pnlBottom.ResumeLayout(false);
    		this.groupSearch.ResumeLayout(false);
    		this.groupSearch.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
    		// panel1 resumes only after its nested group, tab control and tab pages further down
    		// have finished their own setup.
    		this.panel1.ResumeLayout(false);
    		this.grpInput.ResumeLayout(false);
    		this.tabFeeDetail.ResumeLayout(false);
    		this.tabPageBaseDetail.ResumeLayout(false);
    		// The tab page is laid out here, before the EndInit calls for its item-sum boxes.
    		this.tabPageBaseDetail.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum18)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum19)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum5)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum17)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum6)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum16)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum7)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum15)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum4)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum14)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum13)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum8)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum12)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum9)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum11)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum10)).EndInit();
    		// The second tab page and the panels inside it resume before the EndInit calls for
    		// their item count and sum boxes.
    		this.tabPageOtherDetail.ResumeLayout(false);
    		this.tabPageOtherDetail.PerformLayout();
    		this.panel5.ResumeLayout(false);
    		this.panel4.ResumeLayout(false);
    		this.panel4.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount44)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum44)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount43)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum43)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount42)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum42)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum35)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount35)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum36)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount36)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum37)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount37)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount21)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum20)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemSum21)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount20)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).EndInit();
    		// The per-payment tab page is resumed and laid out first; its group box and grid then
    		// end initialization.
    		this.tabPagePerPay.ResumeLayout(false);
    		this.tabPagePerPay.PerformLayout();
    		this.groupboxperpay.ResumeLayout(false);
    		((System.ComponentModel.ISupportInitialize)(this.grdPerPay)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtFeeSumAllPerPay)).EndInit();
    		// grpPerPayInfo is laid out before EndInit runs on the five per-payment input boxes
    		// configured at the top of this method.
    		this.grpPerPayInfo.ResumeLayout(false);
    		this.grpPerPayInfo.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtTRANS_PERPAYAMNTPerPay)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEEAMNTPerPay)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEECODEPerPay)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtBillCountSumPerPay)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtFeeSumPerPay)).EndInit();
    		// panel2 is resumed and laid out, then txtSummary ends its initialization after its
    		// value and format are already set.
    		this.panel2.ResumeLayout(false);
    		this.panel2.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
    		// grpBillInfo and both of its panels are laid out before the EndInit calls for the
    		// date, text and combo controls inside them.
    		this.grpBillInfo.ResumeLayout(false);
    		this.grpBillInfo.PerformLayout();
    		this.plOutHospName.ResumeLayout(false);
    		this.plOutHospName.PerformLayout();
    		// plBasic resumes after its children's positions are final. The EndInit calls that
    		// follow cover every input control in the panel, plus cboHospital from the group
    		// above.
    		this.plBasic.ResumeLayout(false);
    		this.plBasic.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
    		// grpExchangeInfo resumes before its grid ends initialization.
    		this.grpExchangeInfo.ResumeLayout(false);
    		((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
    		// The form's own ResumeLayout comes last, after every child container. Passing false
    		// skips another layout pass, because the containers that needed one already got it
    		// through their own PerformLayout calls.
    		this.ResumeLayout(false);
    	}
    }
}
