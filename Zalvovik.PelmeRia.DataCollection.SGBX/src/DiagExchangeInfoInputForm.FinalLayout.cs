/*
 * Finishes building the fee-entry form's search strip and then the form itself. It sets layout,
 * formats and drop-down behaviour on three C1 combo boxes, a date editor, a check box and three
 * input boxes, then gives the form its size, font, title and its Load and KeyDown handlers. After
 * that it closes the ISupportInitialize batch of every C1 control on the form and resumes layout
 * on each container, inner levels before outer, ending with the form's own ResumeLayout. Every
 * field it touches must already hold a created control, since each statement dereferences one, and
 * a null field throws NullReferenceException here.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
	public partial class DiagExchangeInfoInputForm : Form
	{
		
	
	
		/// <summary>
		/// Finishes the search controls, then ends batch initialization and resumes layout;
		/// property settings must precede these calls.
		/// </summary>
		private void InitializeFinalLayout()
		{
			// A new ComponentResourceManager keyed to the form type reads this form's resources.
			// The combos' images and PropBag strings below are fetched by literal keys built from
			// the control names, so renaming a control means renaming its resource entries as
			// well.
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DiagExchangeInfoInputForm));
			// c1Combo1 opens the search strip at the top-left, (93,17), and at 260 px it is the
			// widest field; with TabIndex 1 it is the first of these fields in tab order.
			this.c1Combo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.c1Combo1.ColumnCaptionHeight = 18;
			this.c1Combo1.ColumnFooterHeight = 18;
			// With ColumnHeaders off, the drop-down list shows rows only, and ExtendRightColumn
			// stretches its last column across the remaining list width.
			this.c1Combo1.ColumnHeaders = false;
			this.c1Combo1.ContentHeight = 16;
			this.c1Combo1.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.c1Combo1.EditorBackColor = System.Drawing.SystemColors.Window;
			// The editor font repeats the face, size and character set of the form's own Font set
			// further down, so text in the combo looks like the rest of the form.
			this.c1Combo1.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.c1Combo1.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.c1Combo1.EditorHeight = 16;
			this.c1Combo1.ExtendRightColumn = true;
			// The button image comes from the resources under this control's key and is cast to
			// Image before it is added to the combo's image list.
			this.c1Combo1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo1.Images"))));
			this.c1Combo1.ItemHeight = 15;
			this.c1Combo1.Location = new System.Drawing.Point(93, 17);
			// MatchEntryTimeout, MaxDropDownItems and MaxLength have identical values on c1Combo2
			// and c1Combo3. Keep all three combos in step when changing one, or the search fields
			// will respond differently to typing. MaxLength 32767 equals Int16.MaxValue.
			this.c1Combo1.MatchEntryTimeout = ((long)(2000));
			this.c1Combo1.MaxDropDownItems = ((short)(5));
			this.c1Combo1.MaxLength = 32767;
			this.c1Combo1.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.c1Combo1.Name = "c1Combo1";
			this.c1Combo1.RowDivider.Color = System.Drawing.Color.DarkGray;
			// With style None no row divider line is drawn in the list, so the DarkGray divider
			// colours set around it do not show while the style stays None.
			this.c1Combo1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.c1Combo1.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.c1Combo1.Size = new System.Drawing.Size(260, 22);
			this.c1Combo1.TabIndex = 1;
			// PropBag, the combo's persisted layout, is read from the resource string under the
			// control's name and is set last in this block, in the same position as for the other
			// two combos.
			this.c1Combo1.PropBag = resources.GetString("c1Combo1.PropBag");
			// 
			// txtDiag_Inh_No
			// 
			this.txtDiag_Inh_No.Location = new System.Drawing.Point(281, 88);
			// txtDiag_Inh_No ends the strip at the bottom of the right column (x=281). By TabIndex
			// the strip runs c1Combo1 1, checkBox1 2, c1DateEdit1 4, txtChargeNo 6, c1Combo3 8,
			// c1Combo2 10, txtChargeCount 12 and this box 14. That is left then right on each row,
			// with rows taken top to bottom.
			this.txtDiag_Inh_No.Name = "txtDiag_Inh_No";
			this.txtDiag_Inh_No.Size = new System.Drawing.Size(198, 21);
			this.txtDiag_Inh_No.TabIndex = 14;
			this.txtDiag_Inh_No.Tag = null;
			this.txtDiag_Inh_No.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			// checkBox1 starts at x=359, six pixels past c1Combo1's right edge (93 + 260 = 353).
			// Because AutoSize is on, the 120×16 size is recomputed from the caption ("show all
			// medical institutions"), so a longer caption widens it to the right.
			this.checkBox1.Location = new System.Drawing.Point(359, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(120, 16);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "显示全部医疗机构";
			// 
			// c1DateEdit1
			// 
			this.c1DateEdit1.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
			// Empty arrays for the annual, one-off and monthly bold dates leave no day in the
			// drop-down calendar highlighted.
			this.c1DateEdit1.Calendar.BoldedDates = new System.DateTime[0];
			this.c1DateEdit1.Calendar.ClearText = "&Clear";
			this.c1DateEdit1.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.c1DateEdit1.Calendar.Margin = new System.Windows.Forms.Padding(0);
			this.c1DateEdit1.Calendar.MonthlyBoldedDates = new System.DateTime[0];
			this.c1DateEdit1.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
			this.c1DateEdit1.Calendar.TodayText = "&Today";
			this.c1DateEdit1.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			// The yyyy-MM-dd pattern applies only because FormatType is set to CustomFormat below.
			// It shows a four-digit year and a zero-padded month and day, so the third day of the
			// fourth month ends in -04-03.
			this.c1DateEdit1.CustomFormat = "yyyy-MM-dd";
			// With EmptyAsNull, a cleared box yields a null value instead of a date, so code that
			// reads this control must allow for there being no date.
			this.c1DateEdit1.EmptyAsNull = true;
			this.c1DateEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.c1DateEdit1.Location = new System.Drawing.Point(93, 41);
			this.c1DateEdit1.Name = "c1DateEdit1";
			this.c1DateEdit1.Size = new System.Drawing.Size(111, 21);
			this.c1DateEdit1.TabIndex = 4;
			this.c1DateEdit1.Tag = null;
			this.c1DateEdit1.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
			// No drop-down or spin button is shown, so the date is typed as text in the pattern
			// above.
			this.c1DateEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// c1Combo2
			// 
			this.c1Combo2.AddItemSeparator = ';';
			// c1Combo2 repeats c1Combo1's settings but adds a ';' item separator and an empty
			// caption. It sits in the right column at (281,64) with TabIndex 10.
			this.c1Combo2.Caption = "";
			this.c1Combo2.CaptionHeight = 17;
			this.c1Combo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.c1Combo2.ColumnCaptionHeight = 18;
			this.c1Combo2.ColumnFooterHeight = 18;
			this.c1Combo2.ColumnHeaders = false;
			this.c1Combo2.ContentHeight = 16;
			this.c1Combo2.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.c1Combo2.EditorBackColor = System.Drawing.SystemColors.Window;
			this.c1Combo2.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.c1Combo2.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.c1Combo2.EditorHeight = 16;
			this.c1Combo2.ExtendRightColumn = true;
			// The image is read under c1Combo2's own resource key, so each combo can carry a
			// different picture.
			this.c1Combo2.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo2.Images"))));
			this.c1Combo2.ItemHeight = 15;
			this.c1Combo2.Location = new System.Drawing.Point(281, 64);
			this.c1Combo2.MatchEntryTimeout = ((long)(2000));
			this.c1Combo2.MaxDropDownItems = ((short)(5));
			this.c1Combo2.MaxLength = 32767;
			this.c1Combo2.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.c1Combo2.Name = "c1Combo2";
			this.c1Combo2.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.c1Combo2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.c1Combo2.RowSubDividerColor = System.Drawing.Color.DarkGray;
			// The 198 px width puts the right edge at x=479 (281 + 198), level with txtChargeNo,
			// txtDiag_Inh_No and the end of checkBox1 (359 + 120 = 479).
			this.c1Combo2.Size = new System.Drawing.Size(198, 22);
			this.c1Combo2.TabIndex = 10;
			this.c1Combo2.PropBag = resources.GetString("c1Combo2.PropBag");
			// 
			// c1Combo3
			// 
			this.c1Combo3.AddItemSeparator = ';';
			// c1Combo3 is the left-column twin of c1Combo2, with the same settings. It sits at
			// (93,64) and is 111 px wide like c1DateEdit1 and txtChargeCount, so the left column
			// ends at x=204 (93 + 111).
			this.c1Combo3.Caption = "";
			this.c1Combo3.CaptionHeight = 17;
			this.c1Combo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.c1Combo3.ColumnCaptionHeight = 18;
			this.c1Combo3.ColumnFooterHeight = 18;
			this.c1Combo3.ColumnHeaders = false;
			this.c1Combo3.ContentHeight = 16;
			this.c1Combo3.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.c1Combo3.EditorBackColor = System.Drawing.SystemColors.Window;
			this.c1Combo3.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.c1Combo3.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.c1Combo3.EditorHeight = 16;
			this.c1Combo3.ExtendRightColumn = true;
			this.c1Combo3.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo3.Images"))));
			this.c1Combo3.ItemHeight = 15;
			this.c1Combo3.Location = new System.Drawing.Point(93, 64);
			this.c1Combo3.MatchEntryTimeout = ((long)(2000));
			this.c1Combo3.MaxDropDownItems = ((short)(5));
			this.c1Combo3.MaxLength = 32767;
			this.c1Combo3.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.c1Combo3.Name = "c1Combo3";
			this.c1Combo3.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.c1Combo3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.c1Combo3.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.c1Combo3.Size = new System.Drawing.Size(111, 22);
			// TabIndex 8 puts this left-column combo before c1Combo2 (10) on the same row, which
			// keeps the left-then-right tab order.
			this.c1Combo3.TabIndex = 8;
			this.c1Combo3.PropBag = resources.GetString("c1Combo3.PropBag");
			// 
			// txtChargeNo
			// 
			this.txtChargeNo.Location = new System.Drawing.Point(281, 41);
			// txtChargeNo caps its entry at 20 characters and shares the right column's x=281 and
			// 198 px width.
			this.txtChargeNo.MaxLength = 20;
			this.txtChargeNo.Name = "txtChargeNo";
			this.txtChargeNo.Size = new System.Drawing.Size(198, 21);
			this.txtChargeNo.TabIndex = 6;
			this.txtChargeNo.Tag = null;
			this.txtChargeNo.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
			// 
			// txtChargeCount
			// 
			this.txtChargeCount.CustomFormat = "##0";
			// txtChargeCount holds a long. The "##0" pattern always shows at least one digit and
			// no group separators, so 0 shows as "0", 7 as "7" and 1234 as "1234". NullText "0"
			// makes an empty box display 0 as well.
			this.txtChargeCount.DataType = typeof(long);
			this.txtChargeCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.txtChargeCount.Location = new System.Drawing.Point(93, 88);
			this.txtChargeCount.Name = "txtChargeCount";
			this.txtChargeCount.NullText = "0";
			this.txtChargeCount.Size = new System.Drawing.Size(111, 21);
			this.txtChargeCount.TabIndex = 12;
			this.txtChargeCount.Tag = null;
			this.txtChargeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// The (long) cast makes the initial value a long, matching the DataType set above; a
			// bare 0 literal would be an int.
			this.txtChargeCount.Value = ((long)(0));
			this.txtChargeCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
			// 
			// DiagExchangeInfoInputForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			// AutoScaleBaseSize records the font-based size that the form's measurements were laid
			// out against. ClientSize 936×729 is the interior area the window opens with.
			this.ClientSize = new System.Drawing.Size(936, 729);
			// The order of these three Add calls sets the z-order of splitContainer1, pnlBottom
			// and pnlTop. Z-order decides which docked control claims its edge first, so
			// reordering them can change how the panels share the client area.
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.pnlTop);
			// Child controls that set no font of their own take this one, because Font is an
			// ambient property in Windows Forms.
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			// KeyPreview routes every key event to the form before the focused control sees it.
			// With the KeyDown wiring below, txtItemSum_KeyDown runs for keys pressed in any
			// control of the form.
			this.KeyPreview = true;
			// MinimumSize stops the user from shrinking the window below 768×563, which is smaller
			// than the 936×729 client area it opens with.
			this.MinimumSize = new System.Drawing.Size(768, 563);
			this.Name = "DiagExchangeInfoInputForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowInTaskbar = false;
			// The title reads "ordinary outpatient fee entry".
			this.Text = "普通门诊费用录入";
			// The Load handler runs once, before the form is first displayed.
			this.Load += new System.EventHandler(this.DiagExchangeInfoInputForm_Load);
			// Although its name suggests a text box, this handler is attached to the form itself,
			// so its sender is the form and not the focused box.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
			// ResumeLayout(false) re-enables layout for groupSearch without laying it out at once.
			// PerformLayout then runs one pass so that AutoSize children such as checkBox1 get
			// their final size. The EndInit calls that follow close each C1 control's BeginInit
			// batch and let it apply any settings it deferred.
			this.groupSearch.ResumeLayout(false);
			this.groupSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
			// These containers resume without a layout pass of their own; they are laid out when
			// the form lays itself out.
			this.pnlTop.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBtnInputTreat.ResumeLayout(false);
			this.panelBtnExit.ResumeLayout(false);
			// The split container's two panels resume before its EndInit and its own ResumeLayout.
			// Inner levels go first so that the outer level works with settled children.
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			// The exchange-info grid ends its batch initialization right after its group box
			// resumes.
			this.grpExchangeInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
			// panel3, and panel1 below it, each get an immediate pass through PerformLayout,
			// unlike the panels resumed above.
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
			// The input group and tab control resume first, then tabPageBaseDetail gets its own
			// layout pass before the txtItemSum boxes end initialization.
			this.grpInput.ResumeLayout(false);
			this.tabFeeDetail.ResumeLayout(false);
			this.tabPageBaseDetail.ResumeLayout(false);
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
			// The other-detail page and panelYSFWF resume before the amount and quantity boxes
			// configured in InitializeOtherDetailLayout end their initialization.
			this.tabPageOtherDetail.ResumeLayout(false);
			this.tabPageOtherDetail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount20)).EndInit();
			this.panelYSFWF.ResumeLayout(false);
			this.panelYSFWF.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).EndInit();
			// The per-pay page, its group and its grid finish the same way: each container is
			// resumed and laid out, then its C1 controls run EndInit.
			this.tabPagePerPay.ResumeLayout(false);
			this.tabPagePerPay.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFeeSumAllPerPay)).EndInit();
			this.grpPerPayInfo.ResumeLayout(false);
			this.grpPerPayInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTRANS_PERPAYAMNTPerPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEEAMNTPerPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEECODEPerPay)).EndInit();
			this.groupboxperpay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdPerPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBillCountSumPerPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFeeSumPerPay)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
			// grpBillInfo is laid out before the bill and electronic-invoice inputs end
			// initialization, and the search-strip controls configured at the top of this method
			// close theirs here too.
			this.grpBillInfo.ResumeLayout(false);
			this.grpBillInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).EndInit();
			// The form's own ResumeLayout must stay last. It re-enables layout only after every
			// child container and EndInit are done, so the first layout of the whole form sees the
			// final settings.
			this.ResumeLayout(false);

		}
	}
}
