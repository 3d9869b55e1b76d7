/// <summary>
/// 功能：表单维护（修改单位信息）   窗口文件
/// </summary>
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1Report;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm {
	/// <summary>
	/// ChangeCorpInfoForm 的摘要说明
	/// </summary>
	public partial class ChangeCorpInfoForm : System.Windows.Forms.Form {
		/// <summary>
		/// 功能：检查逻辑
		/// </summary>
		private bool CheckLogic() {
			// Each failing check below appends its message here and then returns at once, so at
			// most one message is ever shown. The accumulation across checks never takes effect.
			string checkResult = "";//检查的临时结果
			// Shared out-parameter for the SSN, date and ID-card validators. Each call overwrites
			// it, so it only holds the text from the most recent validator.
			string verifymesg = "";

			#region 判断缴费单位的社会保险登记号是否为12位或18位码，并且满足取模运算规则

			// The length is measured on the untrimmed Text, so leading or trailing spaces count.
			// For example, an 18-digit code followed by a space has length 19 and is rejected
			// here.
			if (txtSSN.Text.Length != 12 && txtSSN.Text.Length != 18) {
				checkResult += "社会保险登记号必须为12位或18位。";

				// Every failure follows the same pattern: show the message, switch to the tab page
				// that holds the offending control, then focus and select its text so the user can
				// retype it directly. The method returns false to stop the save.
				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				txtSSN.Focus();
				txtSSN.SelectAll();
				return false;
			}

			// The format check (12 or 18 characters) runs before SSNHelper, so the helper only
			// ever sees values of one of those two lengths.
			SSNHelper ssnHepler = new SSNHelper(txtSSN.Text);
			// On failure, the helper's own explanation in verifymesg is shown instead of a fixed
			// message.
			if (!ssnHepler.Verify(out verifymesg, false)) {
				MessageBox.Show(verifymesg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				txtSSN.Focus();
				txtSSN.SelectAll();
				return false;
			}

			//不允许和其他单位重复

			DataSet ds = this.corpFacade.GetCorpInfoBySsn(txtSSN.Text.Trim());
			// A null result or a result with no tables is treated as "no other unit uses this
			// number", and the check passes.
			if (ds != null && ds.Tables.Count > 0) {
				// The SSN counts as taken when more than one row matches, or when the single match
				// has a CORPSN other than the corp selected in gridCorpList. For example, editing
				// a corp whose own row is the only match passes. This relies on
				// gridCorpList.RowSel pointing at a valid row.
				if (ds.Tables[0].Rows.Count > 1 || (ds.Tables[0].Rows.Count == 1 && !ds.Tables[0].Rows[0]["CORPSN"].ToString().Equals(gridCorpList.Rows[gridCorpList.RowSel]["CORPSN"].ToString()))) {
					MessageBox.Show(this, "社会保险登记号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					txtSSN.Focus();
					txtSSN.SelectAll();
					return false;
				}
			}

			#endregion

			// The whole superior-unit block runs only when the field is non-blank after trimming.
			// The length test inside it still uses the raw text.
			if (txtSuperiorSSN.Text.Trim().Length > 0) {
				string msg = "";
				//判断社会保险登记号是否为12位或18位码，并且满足取模运算规则
				if (txtSuperiorSSN.Text.Length != 12 && txtSuperiorSSN.Text.Length != 18) {
					// The length rule for the superior SSN is the same 12-or-18 rule applied to
					// txtSuperiorSSN at the top of the method.
					checkResult += "社会保险登记号编码必须为12位或18位。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Failures in this block go to tabPageSheetReg2, the page holding
					// txtSuperiorSSN, not to the first registration page.
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					txtSuperiorSSN.Focus();
					txtSuperiorSSN.SelectAll();
					return false;
				}
				// The result is written to the local msg rather than verifymesg, so the earlier
				// SSN message is left untouched.
				if (!new SSNHelper(txtSuperiorSSN.Text).Verify(out msg, false)) {
					MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					txtSuperiorSSN.Focus();
					txtSuperiorSSN.SelectAll();
					return false;
				}

				// ds is reused here, so the SSN duplicate result is discarded from this point on.
				ds = this.corpFacade.GetCorpInfoBySsn(txtSuperiorSSN.Text.Trim());
				// Unlike the duplicate check, here the superior SSN must match at least one
				// existing corp. Null, table-less or empty results all fail.
				if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) {
					MessageBox.Show(this, "二级单位的社会保险登记号不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					txtSuperiorSSN.Focus();
					txtSuperiorSSN.SelectAll();
					return false;
				}
				// This condition is always true after the check above. Only the first matching row
				// is examined below.
				if (ds.Tables[0].Rows.Count > 0) {
					// A non-empty SUPERIORCORP_CORPSN means the chosen superior itself reports to
					// another unit. It is rejected, so superiors are limited to one level.
					if (ds.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"] != null && ds.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"].ToString() != "") {
						MessageBox.Show(this, "所输入的集中缴费单位是子单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.tabInfor.SelectedTab = tabPageSheetReg2;
						txtSuperiorSSN.Focus();
						txtSuperiorSSN.SelectAll();
						return false;
					}

					// 享受公费医疗单位的不同补充保险可以不同缴费单位
					if (!ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].Equals("1")) {
						// 原子公司享受了公费医疗，则提示不允许在选择公费医疗子公司
						if (dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].Equals("1")) {
							// Reached when the superior's CORPOFFIFLAG_NEW is not "1" while this
							// corp's own M_CORP_OFFI row has CORPOFFIFLAG "1". A flagged corp
							// therefore needs a flagged superior. Both comparisons use
							// object.Equals against the string "1", so a non-string cell value
							// never matches.
							MessageBox.Show(this, "所输入的集中缴费单位不是享受公费医疗待遇单位，其下级单位也不可以是公费医疗待遇的单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							this.tabInfor.SelectedTab = tabPageSheetReg2;
							txtSuperiorSSN.Focus();
							txtSuperiorSSN.SelectAll();
							return false;
						}
					}

					// Convert.ToString turns a DBNull Belong into an empty string rather than
					// throwing.
					string belongTemp = Convert.ToString(ds.Tables[0].Rows[0]["Belong"]);
					// The belong relation must match the superior's only when the superior has
					// CORPOFFIFLAG_NEW "1" and a cboBelong item is selected. With no selection the
					// check is skipped.
					if (ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"] != null
						&& ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString() == "1"
						&& cboBelong.SelectedIndex > -1
						&& this.cboBelong.SelectedValue.ToString() != belongTemp) {
						// This failure focuses the combo box without SelectAll and leaves the text
						// untouched.
						MessageBox.Show(this, "单位的隶属关系与集中缴费单位的隶属关系不一致，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.tabInfor.SelectedTab = tabPageSheetReg2;
						cboBelong.Focus();
						return false;
					}
				}
			}

			// Optional field: it is checked only when non-blank. Any NumberVerify result other
			// than 0 is treated as "not a number".
			if (txtIncoLicenseUsefulLife.Text.Trim().Length > 0 && DataVerify.NumberVerify(txtIncoLicenseUsefulLife.Text) != 0) {
				checkResult += "“有效期限”必须为数字，请输入正确的有效期限。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoLicenseUsefulLife.Focus();
				this.txtIncoLicenseUsefulLife.SelectAll();
				return false;
			}

			// The ZIP code is checked in three stages, each needing the previous one to pass:
			// exact length 6, all digits, then VerifyCorpZip. It is mandatory, since empty text
			// fails the length test.
			if (txtZip.Text.Length != 6) {
				checkResult += "邮编必须为6位。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtZip.Focus();
				this.txtZip.SelectAll();
				return false;
			}

			// IsPlusInteger runs on the untrimmed text, and the length was already fixed at 6.
			if (!DataVerify.IsPlusInteger(txtZip.Text)) {
				checkResult += "“邮政编码”必须为数字，请输入正确的邮政编码。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtZip.Focus();
				this.txtZip.SelectAll();
				return false;
			}

			// The message describes the rule applied: the first digit is not 0 and the last five
			// are not all 0. The trimmed and untrimmed text are the same here because of the
			// earlier checks.
			if (!DataVerify.VerifyCorpZip(txtZip.Text.Trim())) {
				checkResult += "“邮政编码”第一位不能是0，后5位不能全是0，请输入正确的邮政编码。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtZip.Focus();
				this.txtZip.SelectAll();
				return false;
			}

			//工商登记日期
			if (!txtIncoLicenceDate.ValueIsDbNull) {
				// Dates are checked only when the control holds a value. They must fall between
				// 1949-10-01 and 3000-01-01 at day precision, and the validator's explanation is
				// spliced into the message.
				if (!DataVerify.VerifyInputDate(txtIncoLicenceDate.Text, "1949-10-01", "3000-01-01", enumDateType.day, out verifymesg)) {
					checkResult += "输入的“工商登记发照日期”不正确，" + verifymesg + ",请重新输入。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					this.txtIncoLicenceDate.Focus();
					this.txtIncoLicenceDate.SelectAll();
					return false;
				}
			}

			// 批准日期
			if (!txtApproveDate.ValueIsDbNull) {
				// The approval date uses the same 1949-10-01 to 3000-01-01 range as the licence
				// date above.
				if (!DataVerify.VerifyInputDate(txtApproveDate.Text, "1949-10-01", "3000-01-01", enumDateType.day, out verifymesg)) {
					checkResult += "输入的“批准日期”不正确，" + verifymesg + ",请重新输入。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					this.txtApproveDate.Focus();
					this.txtApproveDate.SelectAll();
					return false;
				}
			}

			// The 40-character cap applies to the trimmed text and is checked before the ID-card
			// validation below.
			if (txtDelegateIDNo.Text.Trim().Length > 40) {
				checkResult += "“法定代表人或负责人”的证件号码最长为40位，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateIDNo.Focus();
				this.txtDelegateIDNo.SelectAll();
				return false;
			}

			// ID-card validation applies only when the card type value is "1" and a number was
			// entered. cboDelegateCardType must have a selection, or SelectedValue.ToString()
			// throws.
			if (cboDelegateCardType.SelectedValue.ToString() == "1" && txtDelegateIDNo.Text.Trim().Length > 0) {
				// As a side effect, the validator writes the normalised 18-digit form into the
				// field sIdCardNo_18, whether or not the save later succeeds.
				if (!DataVerify.VerifyIdCardNo(txtDelegateIDNo.Text, out sIdCardNo_18, out verifymesg)) {
					checkResult += "“法定代表人或负责人”的证件号码非法，" + verifymesg + "请重新输入。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					this.txtDelegateIDNo.Focus();
					this.txtDelegateIDNo.SelectAll();
					return false;
				}
			}

			// Taken together with the next check, this makes the pairing two-way: delegate type
			// "3" requires corp type 81–84, and any other delegate type forbids 81–84. For
			// example, type "3" with corp type "20" fails here, while type "1" with "82" fails
			// below.
			if (cboDelegateCorpType.SelectedValue.ToString().Equals("3")) {
				if (!cboCorpType.SelectedValue.ToString().Equals("81") &&
						!cboCorpType.SelectedValue.ToString().Equals("82") &&
						!cboCorpType.SelectedValue.ToString().Equals("83") &&
						!cboCorpType.SelectedValue.ToString().Equals("84")) {
					checkResult += "单位类别为“法人单位和非法人单位”时，单位类型应为“社会保险代理处”。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					this.cboCorpType.Focus();
					this.cboCorpType.SelectAll();
					return false;
				}
			}
			// This is the converse of the previous check, with the same four corp-type codes.
			if (!cboDelegateCorpType.SelectedValue.ToString().Equals("3")) {
				if (cboCorpType.SelectedValue.ToString().Equals("81") ||
						cboCorpType.SelectedValue.ToString().Equals("82") ||
						cboCorpType.SelectedValue.ToString().Equals("83") ||
						cboCorpType.SelectedValue.ToString().Equals("84")) {
					checkResult += "单位类别为“法人单位”或“非法人单位”时，单位类型不应为“社会保险代理处”。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					this.cboCorpType.Focus();
					this.cboCorpType.SelectAll();
					return false;
				}
			}

			if (txtEmail.Text.Trim().Length > 0) {
				// Only the presence of "." and "@" anywhere in the text is tested, so "a.b@c"
				// passes. An empty address skips the check.
				if (txtEmail.Text.IndexOf(".") == -1 || txtEmail.Text.IndexOf("@") == -1) {
					checkResult += "“电子邮件”中应包含“.”和“@”，请重新输入。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					this.txtEmail.Focus();
					this.txtEmail.SelectAll();
					return false;
				}
			}

			// A SpecialCharVerify result of 1 means the single quote was found. The same call
			// guards many of the text fields below.
			if (DataVerify.SpecialCharVerify(this.txtAddress.Text, "'", "") == 1) {
				checkResult += "“单位办公地址”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtAddress.Focus();
				this.txtAddress.SelectAll();
				return false;
			}

			// The office address must pass VerifyAddr even when empty, whereas the registered
			// address later is checked only if filled in.
			if (!DataVerify.VerifyAddr(this.txtAddress.Text.Trim())) {
				checkResult += "“单位办公地址”不能少于6个汉字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtAddress.Focus();
				this.txtAddress.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtCorpName.Text, "'", "") == 1) {
				checkResult += "“缴费单位名称”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpName.Focus();
				this.txtCorpName.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtCorpTel.Text, "'", "") == 1) {
				checkResult += "“单位电话”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpTel.Focus();
				this.txtCorpTel.SelectAll();
				return false;
			}

			// Corp phone checks run in order: no quote, ASCII only, at least 8 characters after
			// trimming, then the first 8 characters are digits. "01012345678" passes;
			// "010-12345678" fails the last step because its first eight contain "-".
			if (!DataVerify.VerifyStringAscII(this.txtCorpTel.Text)) {
				checkResult += "“单位电话”不能含有中文，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpTel.Focus();
				this.txtCorpTel.SelectAll();
				return false;
			}

			// This length check must stay ahead of the Substring(0, 8) call below, which would
			// throw on a trimmed text shorter than 8.
			if (this.txtCorpTel.Text.Trim().Length < 8) {
				checkResult += "“单位电话”长度必须大于等于8位，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpTel.Focus();
				this.txtCorpTel.SelectAll();
				return false;
			}

			// Only the first 8 characters must be digits; anything after them, such as an
			// extension, is not checked here.
			if (!DataVerify.IsPlusInteger(this.txtCorpTel.Text.Trim().Substring(0, 8))) {
				checkResult += "“单位电话”前八位必须是数字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpTel.Focus();
				this.txtCorpTel.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtIncoLicenseNo.Text, "'", "") == 1) {
				checkResult += "“执照号码”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoLicenseNo.Focus();
				this.txtIncoLicenseNo.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtApproveCorp.Text, "'", "") == 1) {
				checkResult += "“批准单位”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtApproveCorp.Focus();
				this.txtApproveCorp.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtApproveFileNo.Text, "'", "") == 1) {
				checkResult += "“批准文号”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtApproveFileNo.Focus();
				this.txtApproveFileNo.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtDelegateName.Text, "'", "") == 1) {
				checkResult += "“法定代表人或负责人姓名”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateName.Focus();
				this.txtDelegateName.SelectAll();
				return false;
			}
			// The delegate phone uses the same four-step order as the corp phone, including the
			// length check before Substring.
			if (DataVerify.SpecialCharVerify(this.txtDelegateTel.Text, "'", "") == 1) {
				checkResult += "“法定代表人或负责人电话”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateTel.Focus();
				this.txtDelegateTel.SelectAll();
				return false;
			}
			if (!DataVerify.VerifyStringAscII(this.txtDelegateTel.Text)) {
				checkResult += "“法定代表人或负责人电话”不能含有中文，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateTel.Focus();
				this.txtDelegateTel.SelectAll();
				return false;
			}
			if (this.txtDelegateTel.Text.Trim().Length < 8) {
				checkResult += "“法定代表人或负责人电话”长度必须大于等于8位，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateTel.Focus();
				this.txtDelegateTel.SelectAll();
				return false;
			}

			// This is safe from exceptions only because of the length check at 381.
			if (!DataVerify.IsPlusInteger(this.txtDelegateTel.Text.Trim().Substring(0, 8))) {
				checkResult += "“法定代表人或负责人电话”前八位必须是数字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateTel.Focus();
				this.txtDelegateTel.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFeeManager.Text, "'", "") == 1) {
				checkResult += "“单位经办人（缴费业务）姓名”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManager.Focus();
				this.txtFeeManager.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFeeManagerDept.Text, "'", "") == 1) {
				checkResult += "“单位经办人（缴费业务）所在部门”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerDept.Focus();
				this.txtFeeManagerDept.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFeeManagerTel.Text, "'", "") == 1) {
				checkResult += "“单位经办人（缴费业务）电话”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerTel.Focus();
				this.txtFeeManagerTel.SelectAll();
				return false;
			}

			// For the fee manager's phone, the order is length, leading digits, then ASCII. Length
			// still precedes Substring, as it must.
			if (this.txtFeeManagerTel.Text.Trim().Length < 8) {
				checkResult += "“单位经办人（缴费业务）电话”长度必须大于等于8位，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerTel.Focus();
				this.txtFeeManagerTel.SelectAll();
				return false;
			}

			// Mandatory in effect: an empty phone already failed the 8-character minimum above.
			if (!DataVerify.IsPlusInteger(this.txtFeeManagerTel.Text.Trim().Substring(0, 8))) {
				checkResult += "“单位经办人（缴费业务）电话”前八位必须是数字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerTel.Focus();
				this.txtFeeManagerTel.SelectAll();
				return false;
			}

			if (!DataVerify.VerifyStringAscII(this.txtFeeManagerTel.Text)) {
				checkResult += "“单位经办人（缴费业务）电话”不能含有中文，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerTel.Focus();
				this.txtFeeManagerTel.SelectAll();
				return false;
			}

			// The remaining quote checks cover fields on the second registration tab, so the
			// target page switches accordingly.
			if (DataVerify.SpecialCharVerify(this.txtSuperior.Text, "'", "") == 1) {
				checkResult += "“主管部门或总机构”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtSuperior.Focus();
				this.txtSuperior.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFeeBankAccName.Text, "'", "") == 1) {
				checkResult += "“缴费户开户全称”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtFeeBankAccName.Focus();
				this.txtFeeBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFeeBankAccount.Text, "'", "") == 1) {
				checkResult += "“缴费户开户帐号”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtFeeBankAccount.Focus();
				this.txtFeeBankAccount.SelectAll();
				return false;
			}

			if (!DataVerify.VerifyStringAscII(this.txtFeeBankAccount.Text)) {
				checkResult += "“缴费户开户帐号”不能含有中文，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtFeeBankAccount.Focus();
				this.txtFeeBankAccount.SelectAll();
				return false;
			}

			// Validated with VerifyUniOrgCode on the untrimmed text. The duplicate lookup that
			// follows uses the trimmed text.
			if (!DataVerify.VerifyUniOrgCode(this.txtOrgCode.Text)) {
				checkResult += "“统一社会信用代码（组织机构代码）”最长为18位连续输入的大写字母和数字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtOrgCode.Focus();
				this.txtOrgCode.SelectAll();
				return false;
			}

			// Same duplicate rule as the SSN: more than one match, or one match belonging to a
			// corp other than the grid's selected row, is rejected.
			ds = this.corpFacade.GetCorpInfoByOrgCode(txtOrgCode.Text.Trim());
			if (ds != null && ds.Tables.Count > 0) {
				if (ds.Tables[0].Rows.Count > 1 || (ds.Tables[0].Rows.Count == 1 && !ds.Tables[0].Rows[0]["CORPSN"].ToString().Equals(gridCorpList.Rows[gridCorpList.RowSel]["CORPSN"].ToString()))) {
					MessageBox.Show(this, "统一社会信用代码（组织机构代码）已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg;
					this.txtOrgCode.Focus();
					this.txtOrgCode.SelectAll();
					return false;
				}
			}

			// The registered address is optional. Quotes are rejected, and VerifyAddr applies only
			// when text is present.
			if (DataVerify.SpecialCharVerify(this.txtIncoRegAddr.Text, "'", "") == 1) {
				checkResult += "“工商注册地址”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoRegAddr.Focus();
				this.txtIncoRegAddr.SelectAll();
				return false;
			}

			if (!string.IsNullOrEmpty(this.txtIncoRegAddr.Text.Trim()) && !DataVerify.VerifyAddr(this.txtIncoRegAddr.Text.Trim())) {
				checkResult += "“工商注册地址”不能少于6个汉字，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoRegAddr.Focus();
				this.txtIncoRegAddr.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtShortName.Text, "'", "") == 1) {
				checkResult += "“单位简称”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtShortName.Focus();
				this.txtShortName.SelectAll();
				return false;
			}

			// The short name faces two caps: StringLengthVerify with 16 on the trimmed text here,
			// and GetStringLength above 20 on the raw text further down. Both must pass.
			if (DataVerify.StringLengthVerify(this.txtShortName.Text.Trim(), 16) == 1) {
				checkResult += "“单位简称 ”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtShortName.Focus();
				this.txtShortName.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtFax.Text, "'", "") == 1) {
				checkResult += "“单位传真”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFax.Focus();
				this.txtFax.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtEmail.Text, "'", "") == 1) {
				checkResult += "“单位电子邮件”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtEmail.Focus();
				this.txtEmail.SelectAll();
				return false;
			}

			// When the fee type value is "1", a superior serial in the field sSuperiorSN must
			// already be set. A filled txtSuperiorSSN alone does not satisfy this.
			if (this.cboFeeType.SelectedValue != null && this.cboFeeType.SelectedValue.ToString() == "1") {
				if (string.IsNullOrEmpty(this.sSuperiorSN)) {
					// Assigned rather than appended, so this message replaces anything in
					// checkResult.
					checkResult = "缴费方式为“集中”的单位，请选择缴费单位！";
					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The tab is chosen by index 1 here instead of by page object, and the
					// selection is made before focusing.
					this.tabInfor.SelectedIndex = 1;
					this.txtSuperiorSSN.SelectAll();
					this.txtSuperiorSSN.Focus();
					return false;
				}
			}

			if (DataVerify.SpecialCharVerify(this.txtURL.Text, "'", "") == 1) {
				checkResult += "“单位网址”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtURL.Focus();
				this.txtURL.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtPayBankAccName.Text, "'", "") == 1) {
				checkResult += "“支出户开户全称”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtPayBankAccName.Focus();
				this.txtPayBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.SpecialCharVerify(this.txtPayBankAccount.Text, "'", "") == 1) {
				checkResult += "“支出户开户帐号”中有非法字符 '，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtPayBankAccount.Focus();
				this.txtPayBankAccount.SelectAll();
				return false;
			}

			if (!DataVerify.VerifyStringAscII(this.txtPayBankAccount.Text)) {
				checkResult += "“支出户开户帐号”不能含有中文，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtPayBankAccount.Focus();
				this.txtPayBankAccount.SelectAll();
				return false;
			}

			// Upper bounds come from DataVerify.GetStringLength on the raw text. The bounds apply
			// after all format checks, so a value can pass format and still fail here.
			if (DataVerify.GetStringLength(this.txtAddress.Text) > 200) {
				checkResult += "“单位办公地址”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtAddress.Focus();
				this.txtAddress.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtCorpName.Text) > 100) {
				checkResult += "“缴费单位名称”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpName.Focus();
				this.txtCorpName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtCorpTel.Text) > 30) {
				checkResult += "“单位电话”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtCorpTel.Focus();
				this.txtCorpTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtIncoLicenseNo.Text) > 18) {
				checkResult += "“执照号码”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoLicenseNo.Focus();
				this.txtIncoLicenseNo.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtApproveCorp.Text) > 50) {
				checkResult += "“批准单位”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtApproveCorp.Focus();
				this.txtApproveCorp.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtApproveFileNo.Text) > 20) {
				checkResult += "“批准文号”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtApproveFileNo.Focus();
				this.txtApproveFileNo.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtDelegateName.Text) > 100) {
				checkResult += "“法定代表人或负责人姓名”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateName.Focus();
				this.txtDelegateName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtDelegateTel.Text) > 30) {
				checkResult += "“法定代表人或负责人电话”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtDelegateTel.Focus();
				this.txtDelegateTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManager.Text) > 50) {
				checkResult += "“单位经办人（缴费业务）姓名”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManager.Focus();
				this.txtFeeManager.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManagerDept.Text) > 50) {
				checkResult += "“单位经办人（缴费业务）所在部门”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerDept.Focus();
				this.txtFeeManagerDept.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManagerTel.Text) > 20) {
				checkResult += "“单位经办人（缴费业务）电话”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFeeManagerTel.Focus();
				this.txtFeeManagerTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtSuperior.Text) > 50) {
				checkResult += "“主管部门或总机构”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtSuperior.Focus();
				this.txtSuperior.SelectAll();
				return false;
			}

			// Both measures must exceed 100 for this to fail. For example, text that
			// GetStringLength rates at 150 but that is only 80 characters long passes.
			if (DataVerify.GetStringLength(this.txtFeeBankAccName.Text) > 100
				&& this.txtFeeBankAccName.TextLength > 100) {
				checkResult += "“缴费户开户全称”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtFeeBankAccName.Focus();
				this.txtFeeBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeBankAccount.Text) > 40) {
				checkResult += "“缴费户开户帐号”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtFeeBankAccount.Focus();
				this.txtFeeBankAccount.SelectAll();
				return false;
			}

			// This bound overlaps with VerifyUniOrgCode, whose message also states an 18-character
			// maximum.
			if (DataVerify.GetStringLength(this.txtOrgCode.Text) > 18) {
				checkResult += "“统一社会信用代码（组织机构代码）”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtOrgCode.Focus();
				this.txtOrgCode.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtIncoRegAddr.Text) > 300) {
				checkResult += "“工商注册地址”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtIncoRegAddr.Focus();
				this.txtIncoRegAddr.SelectAll();
				return false;
			}

			// This is the second cap on the short name, after the StringLengthVerify limit of 16
			// earlier.
			if (DataVerify.GetStringLength(this.txtShortName.Text) > 20) {
				checkResult += "“单位简称”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtShortName.Focus();
				this.txtShortName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFax.Text) > 20) {
				checkResult += "“单位传真”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtFax.Focus();
				this.txtFax.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtEmail.Text) > 60) {
				checkResult += "“单位电子邮件”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtEmail.Focus();
				this.txtEmail.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtURL.Text) > 50) {
				checkResult += "“单位网址”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg;
				this.txtURL.Focus();
				this.txtURL.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtPayBankAccName.Text) > 100) {
				checkResult += "“支出户开户全称”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtPayBankAccName.Focus();
				this.txtPayBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtPayBankAccount.Text) > 40) {
				checkResult += "“支出户开户帐号”超长，请重新输入。";

				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.txtPayBankAccount.Focus();
				this.txtPayBankAccount.SelectAll();
				return false;
			}

			//医疗保险登记日期
			if (!DateEditMedical.ValueIsDbNull) {
				// The medical registration date allows an earlier floor (1900-01-01) than the
				// licence and approval dates.
				if (!DataVerify.VerifyInputDate(DateEditMedical.Text, "1900-01-01", "3000-01-01", enumDateType.day, out verifymesg)) {
					checkResult += "输入的“医疗保险登记日期”不正确，" + verifymesg + ",请重新输入。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetReg2;
					this.DateEditMedical.Focus();
					this.DateEditMedical.SelectAll();
					return false;
				}
			}

			// This stays empty when nothing is selected in cboSpecialID, and is passed on that
			// way.
			string sCorpBelong = string.Empty;
			if (this.cboSpecialID.SelectedIndex > -1) {
				sCorpBelong = this.cboSpecialID.SelectedValue.ToString();
			}

			// This builds the corp-type rule object whose YiLiaoEnabled and YiLiao values feed the
			// medical match check that follows. cboCorpType must have a selection; cboBelong may
			// be empty.
			SSInfoByCorpTypeLogicCommon clc = new SSInfoByCorpTypeLogicCommon(
				this.cboCorpType.SelectedValue.ToString()
				, sCorpBelong
				, bddwbs
				, this.cboBelong.SelectedValue == null ? "" : this.cboBelong.SelectedValue.ToString()
				);

			//医疗

			if (!CheckMatchXZ("医疗", clc.YiLiaoEnabled, clc.YiLiao, chboMedical.Checked))
				return false;

			// Unticking medical insurance is refused while HavePersonSSInfo reports persons under
			// code "21". This failure does not switch tabs or move focus.
			if (!chboMedical.Checked && HavePersonSSInfo("21")) {
				MessageBox.Show("单位中仍有人员参加基本医疗保险，\r\n请先将参加基本医疗保险的所有人员减员后，\r\n单位才能够不参加基本医疗保险！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			// The land-approval and licence dates are validated only when medical insurance is
			// ticked. Otherwise any value in them is ignored here.
			if (chboMedical.Checked) {
				//依法批准征地
				if (!txtConfDate.ValueIsDbNull) {
					// Failures in this block go to tabPageSheetRegMedical, where these date
					// controls live.
					if (!DataVerify.VerifyInputDate(txtConfDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out verifymesg)) {
						checkResult += "输入的“依法批准征地日期”不正确，" + verifymesg + ",请重新输入。";

						MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.tabInfor.SelectedTab = tabPageSheetRegMedical;
						this.txtConfDate.Focus();
						this.txtConfDate.SelectAll();
						return false;
					}
				}

				//登记证发证日期
				if (!txtLicenceDate.ValueIsDbNull) {
					if (!DataVerify.VerifyInputDate(txtLicenceDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out verifymesg)) {
						checkResult += "输入的“登记证发证日期”不正确，" + verifymesg + ",请重新输入。";

						MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.tabInfor.SelectedTab = tabPageSheetRegMedical;
						this.txtLicenceDate.Focus();
						this.txtLicenceDate.SelectAll();
						return false;
					}
				}
			}

			// Transfer type "3" is allowed only for corp types 81, 82 and 83; 84 is not in this
			// list, unlike the delegate-type checks above. The check is skipped when no transfer
			// type is selected.
			if (this.cboTranstype.SelectedIndex >= 0) {
				if (!cboCorpType.SelectedValue.ToString().Equals("81") &&
						!cboCorpType.SelectedValue.ToString().Equals("82") &&
						!cboCorpType.SelectedValue.ToString().Equals("83") &&
						this.cboTranstype.SelectedValue.ToString().Equals("3")) {
					checkResult += "单位类型为“" + this.cboCorpType.Text + "”时，“农转非类别”不可为“农转工自谋职业人员”。";

					MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = tabPageSheetRegMedical;
					this.cboTranstype.Focus();
					this.cboTranstype.SelectAll();
					return false;
				}
			}
			// A corp whose own M_CORP_OFFI flag is "1" must keep medical ticked. Here the cell is
			// compared through ToString(), so any value that prints as "1" counts. dsCorp must
			// contain the M_CORP_OFFI table.
			if (dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1" && !this.chboMedical.Checked) {
				checkResult += "该单位享受公费医疗补充医疗保险，必须参加医疗。";
				MessageBox.Show(checkResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.tabInfor.SelectedTab = tabPageSheetReg2;
				this.chboMedical.Focus();
				return false;
			}
			// True is reached only after every check above has passed, in this fixed order.
			return true;
		}
	}
}
