/*
 * Checks the company-entry form before it is accepted. CheckLogic runs a fixed sequence of checks
 * over text boxes, date editors and combo boxes, and stops at the first one that fails. On a
 * failure it shows a message box, switches tabInfor to the page holding the offending control,
 * focuses that control and returns false. It returns true only if every check passes. Most checks
 * are local format rules handed to DataVerify and SSNHelper. Up to three checks call corpFacade to
 * look up existing records by the txtSSN value and by the txtOrgCode value. Order matters: format
 * checks come before lookups, and length checks come before any Substring call that depends on
 * them.
 */
using System;
using System.Data;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
	public partial class InputCorpInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 检查输入的录入信息的合法性
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is check logic; otherwise, <c>false</c>.
		/// </returns>
		private bool CheckLogic()
		{
			//以下是页面信息的检查
			string strCheckInfo = "";

			// Shared out-parameter for the whole method. SSNHelper.Verify and
			// DataVerify.VerifyInputDate write into it, and each failure branch shows or embeds
			// its contents as the message. Its value is overwritten by every such call, so it only
			// means something right after the call that set it.
			string ssn = "";

            //社会保险登记号
            if (this.txtSSN.Text.Length != 12 && this.txtSSN.Text.Length != 18)
            {
                // The length test uses the untrimmed text, so surrounding spaces count. A
                // 13-character entry, or 11 digits plus a trailing space, fails here before
                // SSNHelper ever sees it. Only lengths of exactly 12 or 18 move on to the content
                // check.
                strCheckInfo = "社会保险登记号必须为12位或者18位。";
                System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // The tab switch comes before Focus because a control on an unselected tab page is
                // not visible. WinForms does not move focus to a control that cannot be focused.
                // Every failure branch below repeats this select-tab, focus, select-all sequence
                // so the user lands on the bad value with it highlighted.
                tabInfor.SelectedTab = this.tabPageSheetReg;
                txtSSN.Focus();
                txtSSN.SelectAll();
                return false;
            }
            else
            {
                // SSNHelper is given the raw text and checks its content; the second Verify
                // argument is passed as false. When Verify returns false, the out string holds the
                // text shown to the user, so no local message is built here.
                SSNHelper ssnHelp = new SSNHelper(this.txtSSN.Text);
                if (!ssnHelp.Verify(out ssn, false))
                {
                    System.Windows.Forms.MessageBox.Show(ssn, "提示",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    tabInfor.SelectedTab = this.tabPageSheetReg;
                    txtSSN.Focus();
                    txtSSN.SelectAll();
                    return false;
                }

            }
            // Duplicate check. The lookup trims the text although the length test above did not.
            // Any returned row means the number is already registered and the form is rejected. A
            // null DataSet, a DataSet with no tables, or an empty first table all count as "not
            // found" and let validation continue.
            DataSet ds = this.corpFacade.GetCorpInfoBySsn(this.txtSSN.Text.Trim());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "社会保险登记号已经存在", "提示",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                tabInfor.SelectedTab = this.tabPageSheetReg;
                txtSSN.Focus();
                txtSSN.SelectAll();
                return false;
            }

            // The txtSuperiorSSN field is optional. Its checks run only when the trimmed text is
            // non-blank, so an all-space entry skips every check down to the end of this block.
            if (this.txtSuperiorSSN.Text.Trim().Length > 0)
            {
                SSNHelper ssnHelp = new SSNHelper(txtSuperiorSSN.Text);
                // The same SSNHelper content check as for txtSSN, but without the 12/18 length
                // pre-check. Failures send the user to tabPageSheetReg2, where this field lives.
                if (!ssnHelp.Verify(out ssn, false))
                {
                    System.Windows.Forms.MessageBox.Show(ssn, "提示",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    tabInfor.SelectedTab = this.tabPageSheetReg2;
                    txtSuperiorSSN.Focus();
                    txtSuperiorSSN.SelectAll();
                    return false;
                }
                else
                {
                    // Reuses ds for the txtSuperiorSSN lookup. From here on ds holds that record,
                    // not the txtSSN result.
                    ds = this.corpFacade.GetCorpInfoBySsn(this.txtSuperiorSSN.Text.Trim());

                    // The opposite sense to the duplicate check above: here the record must exist.
                    // A null DataSet, missing table or zero rows all reject the entry.
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "集中缴费单位的社会保险登记号不存在", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        tabInfor.SelectedTab = this.tabPageSheetReg2;
                        txtSuperiorSSN.Focus();
                        txtSuperiorSSN.SelectAll();
                        return false;
                    }
                    else
                    {
                        // The Rows.Count test always holds at this point, because the else branch
                        // is reached only when the first table has at least one row. Only the
                        // first row is examined.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // A non-empty SUPERIORCORP_CORPSN on the looked-up record rejects the
                            // entry. A DBNull column value turns into an empty string through
                            // ToString, so a record with no value there passes. For example, a row
                            // whose column holds "X1" is rejected, while a row where it is DBNull
                            // is accepted.
                            if (ds.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"] != null && ds.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"].ToString() != "")
                            {
                                System.Windows.Forms.MessageBox.Show(this, "所输入的集中缴费单位是子单位，请重新输入!", "提示",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                tabInfor.SelectedTab = this.tabPageSheetReg2;
                                txtSuperiorSSN.Focus();
                                txtSuperiorSSN.SelectAll();
                                return false;
                            }

                            // Rejects the entry when this form's cboOffiFlag is "1" but the
                            // looked-up record's CORPOFFIFLAG_NEW is anything other than "1". For
                            // example, record "0" with form "1" is rejected, while record "1"
                            // allows any form value. The SelectedIndex > -1 guard keeps
                            // SelectedValue from being read when nothing is selected, and with no
                            // selection the rule does not apply.
                            if (ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString() != "1" && cboOffiFlag.SelectedIndex > -1 && cboOffiFlag.SelectedValue.ToString() == "1")
                            {
                                System.Windows.Forms.MessageBox.Show(this, "所输入的集中缴费单位不是享受公费医疗待遇单位，其下级单位也不可以是公费医疗待遇的单位，请重新输入!", "提示",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                tabInfor.SelectedTab = this.tabPageSheetReg2;
                                txtSuperiorSSN.Focus();
                                txtSuperiorSSN.SelectAll();
                                return false;
                            }
                        }
                    }
                }
            }

			//工商登记号
			if (txtIncoLicenseUsefulLife.Text.Trim().Length > 0)
			{
				// Optional field. DataVerify.NumberVerify is treated as passing only when it
				// returns 0, and any other return value rejects the text. A blank or all-space
				// entry skips the test.
				if (DataVerify.NumberVerify(txtIncoLicenseUsefulLife.Text) != 0)
				{
					strCheckInfo = "“有效期限”必须为数字，请输入正确的有效期限。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg;
					txtIncoLicenseUsefulLife.Focus();
					txtIncoLicenseUsefulLife.SelectAll();
					return false;
				}
			}

			//邮编
			if (this.txtZip.Text.Length != 6)
			{
				// The postcode is checked in three stages: exact untrimmed length 6, then
				// DataVerify.IsPlusInteger, then DataVerify.VerifyCorpZip on the trimmed text. A
				// 5-character entry is stopped here and never reaches the content checks.
				strCheckInfo = "邮编必须为6位。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtZip.Focus();
				txtZip.SelectAll();
				return false;
			}

			// IsPlusInteger receives the untrimmed text, which is already known to be exactly 6
			// characters long.
			if (!DataVerify.IsPlusInteger(this.txtZip.Text))
			{
				strCheckInfo = "“邮政编码”必须为数字，请输入正确的邮政编码。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtZip.Focus();
				txtZip.SelectAll();
				return false;
			}

			// VerifyCorpZip is the last postcode stage. Its message describes a leading-zero rule
			// and an all-zero rule for the last five characters, on text that has already passed
			// the length and number stages.
			if (!DataVerify.VerifyCorpZip(this.txtZip.Text.Trim()))
			{
				strCheckInfo = "“邮政编码”第一位不能是0，后5位不能全是0，请输入正确的邮政编码。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtZip.Focus();
				txtZip.SelectAll();
				return false;
			}
			
			///验证工商登记发照日期
			if (!this.txtIncoLicenceDate.ValueIsDbNull)
			{
                // Runs only when the date editor holds a value; ValueIsDbNull means the field is
                // empty and optional. VerifyInputDate checks the text against the fixed lower and
                // upper bound strings at day granularity. On failure, the out text is placed
                // inside the message.
                if (!DataVerify.VerifyInputDate(this.txtIncoLicenceDate.Text, "1949-10-01", "3000-01-01", enumDateType.day, out ssn))
				{
					strCheckInfo = "输入的“工商登记发照日期”不正确，" + ssn + ",请重新输入。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg;
					txtIncoLicenceDate.Focus();
					txtIncoLicenceDate.SelectAll();
					return false;
				}
			}

			///验证批准日期
			if (!this.txtApproveDate.ValueIsDbNull)
			{
                // The same optional date rule and the same bounds as the licence date above,
                // applied to txtApproveDate.
                if (!DataVerify.VerifyInputDate(this.txtApproveDate.Text, "1949-10-01", "3000-01-01", enumDateType.day, out ssn))
				{
					strCheckInfo = "输入的“批准日期”不正确，" + ssn + ",请重新输入。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg;
					txtApproveDate.Focus();
					txtApproveDate.SelectAll();
					return false;
				}
			}

			//法定代表人或负责人证件号码最长为40位
			if (txtDelegateIDNo.Text.Trim().Length > 40)
			{
				// The 40-character limit on the trimmed text applies whatever card type is chosen.
				// It runs before the identity-card check below, so an over-long value is reported
				// as too long rather than as malformed.
				strCheckInfo = "“法定代表人或负责人”的证件号码最长为40位，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateIDNo.Focus();
				txtDelegateIDNo.SelectAll();
				return false;
			}

			///验证身份证号码
			if (cboDelegateCardType.SelectedValue.ToString() == "1")
			{
				if (txtDelegateIDNo.Text.Trim().Length > 0)
				{
					// Runs only when cboDelegateCardType's value is "1" and the trimmed number is
					// non-blank. VerifyIdCardNo receives the untrimmed text and writes its second
					// out value into the field sIdCardNo_18. Each run of CheckLogic that reaches
					// this call overwrites that field, even when the number is rejected.
					if (!DataVerify.VerifyIdCardNo(this.txtDelegateIDNo.Text, out sIdCardNo_18, out ssn))
					{
						strCheckInfo = "“法定代表人或负责人”的证件号码非法，" + ssn + "请重新输入。";
						System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						tabInfor.SelectedTab = this.tabPageSheetReg;
						txtDelegateIDNo.Focus();
						txtDelegateIDNo.SelectAll();
						return false;
					}
				}
			}

			///单位类比和单位类型比对
			if (this.cboDelegateCorpType.SelectedValue.ToString().Equals("3") &&
				this.cboCorpType.SelectedValue.ToString() != "81" &&
				this.cboCorpType.SelectedValue.ToString() != "82" &&
				this.cboCorpType.SelectedValue.ToString() != "83" &&
				this.cboCorpType.SelectedValue.ToString() != "84")
			{
				// First half of a two-way rule between cboDelegateCorpType and cboCorpType. A
				// delegate type of "3" requires a corp type of "81", "82", "83" or "84". For
				// example, "3" with "81" passes, while "3" with "10" stops here.
				strCheckInfo = "单位类别为“法人单位和非法人单位”时，单位类型应为“社会保险代理处”。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				this.cboCorpType.Focus();
				this.cboCorpType.SelectAll();
				return false;
			}

			// Second half of the rule: any delegate type other than "3" must not use one of those
			// four corp types. Together with the check above, the delegate type is "3" exactly
			// when the corp type is one of "81" to "84".
			if (!this.cboDelegateCorpType.SelectedValue.ToString().Equals("3"))
			{
				if (this.cboCorpType.SelectedValue.ToString().Equals("81") ||
					this.cboCorpType.SelectedValue.ToString().Equals("82") ||
					this.cboCorpType.SelectedValue.ToString().Equals("83") ||
					this.cboCorpType.SelectedValue.ToString().Equals("84"))
				{
					strCheckInfo = "单位类别为“法人单位”或“非法人单位”时，单位类型不应为“社会保险代理处”。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg2;
					this.cboCorpType.Focus();
					this.cboCorpType.SelectAll();
					return false;
				}
			}

			//电子邮件格式验证
			if (this.txtEmail.Text.Trim().Length > 0)
			{
				// A loose format check that runs only when the trimmed email is non-blank. It
				// searches the untrimmed text for a "." and an "@" anywhere, in any order. "a@b"
				// fails, while "a.b@" passes because both characters are present.
				if (this.txtEmail.Text.IndexOf(".") == -1 ||
					this.txtEmail.Text.IndexOf("@") == -1)
				{
					strCheckInfo = "“电子邮件”中应包含“.”和“@”，请重新输入。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg;
					txtEmail.Focus();
					txtEmail.SelectAll();
					return false;
				}
			}
			
			//单位办公地址
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtAddress.Text, "'", "") == 1)
			{
				// For each SpecialCharVerify call in this method, a return value of exactly 1 is
				// treated as the apostrophe being present and rejects the field. Any other return
				// value passes. The same pattern repeats for every text field below.
				strCheckInfo = "“单位办公地址”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtAddress.Focus();
				txtAddress.SelectAll();
				return false;
			}

			// VerifyAddr is called on the trimmed office address without an emptiness guard, so
			// this address is required: an empty or all-space value is passed to VerifyAddr as an
			// empty string. Compare txtIncoRegAddr further down, which skips this call when empty.
			if (!Zalvovik.PelmeRia.DataCollection.Common.DataVerify.VerifyAddr(this.txtAddress.Text.Trim()))
			{
				strCheckInfo = "“单位办公地址”第一位不能是数字且不能少于6个汉字，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtAddress.Focus();
				txtAddress.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtCorpName.Text, "'", "") == 1)
			{
				strCheckInfo = "“缴费单位名称”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpName.Focus();
				txtCorpName.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtCorpTel.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位电话”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpTel.Focus();
				txtCorpTel.SelectAll();
				return false;
			}

			// The phone checks run in order: apostrophe, ASCII, length of at least 8 after
			// trimming, then the first 8 characters. The length test must come before the
			// Substring call at the end, or a shorter value would make Substring(0, 8) throw
			// ArgumentOutOfRangeException.
			if (!DataVerify.VerifyStringAscII(this.txtCorpTel.Text))
			{
				strCheckInfo = "“单位电话”不能含有中文，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpTel.Focus();
				txtCorpTel.SelectAll();
				return false;
			}

			// Counts the trimmed length, so "1234567 " (8 characters with the space) fails because
			// it trims to 7.
			if (this.txtCorpTel.Text.Trim().Length < 8)
			{
				strCheckInfo = "“单位电话”长度必须大于等于8位，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpTel.Focus();
				txtCorpTel.SelectAll();
				return false;
			}

			// Only the first 8 trimmed characters go to IsPlusInteger, so anything after them is
			// not checked here. For example, "12345678-9" passes this test, because only
			// "12345678" is examined.
			if (!DataVerify.IsPlusInteger(this.txtCorpTel.Text.Trim().Substring(0, 8)))
			{
				strCheckInfo = "“单位电话”前八位必须是数字，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpTel.Focus();
				txtCorpTel.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtIncoLicenseNo.Text, "'", "") == 1)
			{
				strCheckInfo = "“执照号码”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtIncoLicenseNo.Focus();
				txtIncoLicenseNo.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtApproveCorp.Text, "'", "") == 1)
			{
				strCheckInfo = "“批准单位”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtApproveCorp.Focus();
				txtApproveCorp.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtApproveFileNo.Text, "'", "") == 1)
			{
				strCheckInfo = "“批准文号”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtApproveFileNo.Focus();
				txtApproveFileNo.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtDelegateName.Text, "'", "") == 1)
			{
				strCheckInfo = "“法定代表人或负责人姓名”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateName.Focus();
				txtDelegateName.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtDelegateTel.Text, "'", "") == 1)
			{
				strCheckInfo = "“法定代表人或负责人电话”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateTel.Focus();
				txtDelegateTel.SelectAll();
				return false;
			}

			// The same four-step phone sequence as the company phone, applied to txtDelegateTel.
			// The length check at the third step again guards the Substring call after it.
			if (!DataVerify.VerifyStringAscII(this.txtDelegateTel.Text))
			{
				strCheckInfo = "“法定代表人或负责人电话”不能含有中文，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateTel.Focus();
				txtDelegateTel.SelectAll();
				return false;
			}

			if (this.txtDelegateTel.Text.Trim().Length < 8)
			{
				strCheckInfo = "“法定代表人或负责人电话”长度必须大于等于8位，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateTel.Focus();
				txtDelegateTel.SelectAll();
				return false;
			}

			if (!DataVerify.IsPlusInteger(this.txtDelegateTel.Text.Trim().Substring(0, 8)))
			{
				strCheckInfo = "“法定代表人或负责人电话”前八位必须是数字，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateTel.Focus();
				txtDelegateTel.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFeeManager.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位经办人（缴费业务）姓名”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManager.Focus();
				txtFeeManager.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFeeManagerDept.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位经办人（缴费业务）所在部门”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerDept.Focus();
				txtFeeManagerDept.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFeeManagerTel.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位经办人（缴费业务）电话”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerTel.Focus();
				txtFeeManagerTel.SelectAll();
				return false;
			}

			// For txtFeeManagerTel, the ASCII check comes last instead of second. The minimum
			// length of 8 still comes before Substring, so the call stays within range.
			if (this.txtFeeManagerTel.Text.Trim().Length < 8)
			{
				strCheckInfo = "“单位经办人（缴费业务）电话”长度必须大于等于8位，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerTel.Focus();
				txtFeeManagerTel.SelectAll();
				return false;
			}

			if (!DataVerify.IsPlusInteger(this.txtFeeManagerTel.Text.Trim().Substring(0, 8)))
			{
				strCheckInfo = "“单位经办人（缴费业务）电话”前八位必须是数字，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerTel.Focus();
				txtFeeManagerTel.SelectAll();
				return false;
			}

			if (!DataVerify.VerifyStringAscII(this.txtFeeManagerTel.Text))
			{
				strCheckInfo = "“单位经办人（缴费业务）电话”不能含有中文，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerTel.Focus();
				txtFeeManagerTel.SelectAll();
				return false;
			}

			// The remaining apostrophe checks on txtSuperior and the fee-account fields send the
			// user to tabPageSheetReg2, where these controls live.
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtSuperior.Text, "'", "") == 1)
			{
				strCheckInfo = "“主管部门或总机构”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtSuperior.Focus();
				txtSuperior.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFeeBankAccName.Text, "'", "") == 1)
			{
				strCheckInfo = "“缴费户开户全称”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtFeeBankAccName.Focus();
				txtFeeBankAccName.SelectAll();
				return false;
			}

			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFeeBankAccount.Text, "'", "") == 1)
			{
				strCheckInfo = "“缴费户开户帐号”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtFeeBankAccount.Focus();
				txtFeeBankAccount.SelectAll();
				return false;
			}

			// The account number is rejected by the ASCII check on its untrimmed text, as the
			// message says, when it contains Chinese characters.
			if (!DataVerify.VerifyStringAscII(this.txtFeeBankAccount.Text))
			{
				strCheckInfo = "“缴费户开户帐号”不能含有中文，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtFeeBankAccount.Focus();
				txtFeeBankAccount.SelectAll();
				return false;
			}

			// VerifyUniOrgCode receives the untrimmed code. Its message describes up to 18
			// consecutive uppercase letters and digits. A separate length check on the same field
			// comes later, in the length section.
			if (!DataVerify.VerifyUniOrgCode(this.txtOrgCode.Text))
			{
				strCheckInfo = "“统一社会信用代码（组织机构代码）”最长为18位连续输入的大写字母和数字，" +
					"请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtOrgCode.Focus();
				txtOrgCode.SelectAll();
				return false;
			}

			// Duplicate lookup on the trimmed code, with the same rule as the txtSSN lookup: any
			// row rejects the entry, and a null DataSet or empty result lets validation continue.
			ds = this.corpFacade.GetCorpInfoByOrgCode(this.txtOrgCode.Text.Trim());

			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				strCheckInfo = "统一社会信用代码（组织机构代码）已经存在";
				System.Windows.Forms.MessageBox.Show(this, strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtOrgCode.Focus();
				txtOrgCode.SelectAll();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtIncoRegAddr.Text, "'", "") == 1)
			{
				strCheckInfo = "“工商注册地址”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtIncoRegAddr.Focus();
				txtIncoRegAddr.SelectAll();
				return false;
			}
			// This address is optional. IsNullOrEmpty tests the untrimmed text, so an all-space
			// value is not skipped: it reaches VerifyAddr as an empty string after Trim.
			if (!string.IsNullOrEmpty(this.txtIncoRegAddr.Text) && !Zalvovik.PelmeRia.DataCollection.Common.DataVerify.VerifyAddr(this.txtIncoRegAddr.Text.Trim()))
			{
				strCheckInfo = "“工商注册地址”不能少于6个汉字，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtIncoRegAddr.Focus();
				txtIncoRegAddr.SelectAll();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtShortName.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位简称”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtShortName.Focus();
				txtShortName.SelectAll();
				return false;
			}
			// A StringLengthVerify return of 1 counts as too long for the limit 16. The short name
			// also faces the GetStringLength limit of 20 in the length section, and both tests
			// must pass.
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.StringLengthVerify(this.txtShortName.Text.Trim(), 16) == 1)
			{
				strCheckInfo = "“单位简称 ”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtShortName.Focus();
				txtShortName.SelectAll();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtFax.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位传真”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFax.Focus();
				txtFax.SelectAll();
				return false;
			}
			// This apostrophe check on txtEmail runs after the "." and "@" format check above, so
			// an email that lacks either character is reported for format first.
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtEmail.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位电子邮件”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtEmail.Focus();
				txtEmail.SelectAll();
				return false;
			}
			// Applies only when cboFeeType has a value and that value is "1". It requires the
			// field sSuperiorSN to be non-empty. The check reads sSuperiorSN, not txtSuperiorSSN,
			// so a number typed into the box and accepted earlier in this method does not satisfy
			// it by itself. A null SelectedValue skips the rule.
			if (this.cboFeeType.SelectedValue != null && this.cboFeeType.SelectedValue.ToString() == "1" &&
				string.IsNullOrEmpty(this.sSuperiorSN))
			{
				strCheckInfo = "缴费方式为“集中”的单位，请选择缴费单位！";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				// Unlike the other branches, this one selects the tab by index 1 (the second
				// page), uses a warning icon, and calls SelectAll before Focus.
				tabInfor.SelectedIndex = 1;
				txtSuperiorSSN.SelectAll();
				txtSuperiorSSN.Focus();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtURL.Text, "'", "") == 1)
			{
				strCheckInfo = "“单位网址”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtURL.Focus();
				txtURL.SelectAll();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtPayBankAccName.Text, "'", "") == 1)
			{
				strCheckInfo = "“支出户开户全称”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtPayBankAccName.Focus();
				txtPayBankAccName.SelectAll();
				return false;
			}
			if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.SpecialCharVerify(this.txtPayBankAccount.Text, "'", "") == 1)
			{
				strCheckInfo = "“支出户开户帐号”中有非法字符 '，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtPayBankAccount.Focus();
				txtPayBankAccount.SelectAll();
				return false;
			}
			if (!DataVerify.VerifyStringAscII(this.txtPayBankAccount.Text))
			{
				strCheckInfo = "“支出户开户帐号”不能含有中文，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtPayBankAccount.Focus();
				txtPayBankAccount.SelectAll();
				return false;
			}

			//长度
			if (DataVerify.GetStringLength(this.txtAddress.Text) > 200)
			{
				// Length section. Each field's untrimmed text is measured by
				// DataVerify.GetStringLength and compared with its own limit, for example 200 for
				// the office address and 30 for the company phone. These checks run after the
				// content checks, so a field that is both too long and contains an apostrophe is
				// reported for the apostrophe.
				strCheckInfo = "“单位办公地址”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtAddress.Focus();
				txtAddress.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtCorpName.Text) > 100)
			{
				strCheckInfo = "“缴费单位名称”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpName.Focus();
				txtCorpName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtCorpTel.Text) > 30)
			{
				strCheckInfo = "“单位电话”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtCorpTel.Focus();
				txtCorpTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtApproveCorp.Text) > 50)
			{
				strCheckInfo = "“批准单位”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtApproveCorp.Focus();
				txtApproveCorp.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtApproveFileNo.Text) > 20)
			{
				strCheckInfo = "“批准文号”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtApproveFileNo.Focus();
				txtApproveFileNo.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtDelegateName.Text) > 100)
			{
				strCheckInfo = "“法定代表人或负责人姓名”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateName.Focus();
				txtDelegateName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtDelegateTel.Text) > 30)
			{
				strCheckInfo = "“法定代表人或负责人电话”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtDelegateTel.Focus();
				txtDelegateTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManager.Text) > 50)
			{
				strCheckInfo = "“单位经办人（缴费业务）姓名”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManager.Focus();
				txtFeeManager.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManagerDept.Text) > 50)
			{
				strCheckInfo = "“单位经办人（缴费业务）所在部门”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System. Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerDept.Focus();
				txtFeeManagerDept.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeManagerTel.Text) > 20)
			{
				strCheckInfo = "“单位经办人（缴费业务）电话”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFeeManagerTel.Focus();
				txtFeeManagerTel.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtSuperior.Text) > 50)
			{
				strCheckInfo = "“主管部门或总机构”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtSuperior.Focus();
				txtSuperior.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeBankAccName.Text) > 100)
			{
				strCheckInfo = "“缴费户开户全称”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtFeeBankAccName.Focus();
				txtFeeBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFeeBankAccount.Text) > 40)
			{
				strCheckInfo = "“缴费户开户帐号”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtFeeBankAccount.Focus();
				txtFeeBankAccount.SelectAll();
				return false;
			}

			// The 18 limit repeats the maximum described in the VerifyUniOrgCode message, checked
			// here by GetStringLength on the untrimmed text.
			if (DataVerify.GetStringLength(this.txtOrgCode.Text) > 18)
			{
				strCheckInfo = "“统一社会信用代码（组织机构代码）”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtOrgCode.Focus();
				txtOrgCode.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtIncoRegAddr.Text) > 300)
			{
				strCheckInfo = "“工商注册地址”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtIncoRegAddr.Focus();
				txtIncoRegAddr.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtShortName.Text) > 20)
			{
				strCheckInfo = "“单位简称”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtShortName.Focus();
				txtShortName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtFax.Text) > 20)
			{
				strCheckInfo = "“单位传真”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtFax.Focus();
				txtFax.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtEmail.Text) > 60)
			{
				strCheckInfo = "“单位电子邮件”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtEmail.Focus();
				txtEmail.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtURL.Text) > 50)
			{
				strCheckInfo = "“单位网址”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg;
				txtURL.Focus();
				txtURL.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtPayBankAccName.Text) > 100)
			{
				strCheckInfo = "“支出户开户全称”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtPayBankAccName.Focus();
				txtPayBankAccName.SelectAll();
				return false;
			}

			if (DataVerify.GetStringLength(this.txtPayBankAccount.Text) > 40)
			{
				strCheckInfo = "“支出户开户帐号”超长，请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				txtPayBankAccount.Focus();
				txtPayBankAccount.SelectAll();
				return false;
			}
			///验证医疗保险登记日期
			if (!this.DateEditMedical.ValueIsDbNull)
			{
                // The medical registration date is checked whenever it holds a value, whether or
                // not chboMedical is ticked. Its lower bound string is earlier than the one used
                // for the licence and approval dates.
                if (!DataVerify.VerifyInputDate(this.DateEditMedical.Text, "1900-01-01", "3000-01-01", enumDateType.day, out ssn))
				{
					strCheckInfo = "输入的“医疗保险登记日期”不正确，" + ssn + ",请重新输入。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg2;
					DateEditMedical.Focus();
					DateEditMedical.SelectAll();
					return false;
				}
			}
			
			///验证医疗相关信息
			if (chboMedical.Checked)
			{
				// The two dates on tabPageSheetRegMedical are checked only while chboMedical is
				// ticked. Each one is also optional through ValueIsDbNull, with the same bounds as
				// the medical registration date.
				if (!this.txtConfDate.ValueIsDbNull)
				{
                    if (!DataVerify.VerifyInputDate(this.txtConfDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out ssn))
					{
						strCheckInfo = "输入的“依法批准征地日期”不正确，" + ssn + ",请重新输入。";
						System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
						this.txtConfDate.Focus();
						this.txtConfDate.SelectAll();
						return false;
					}
				}
				if (!this.txtLicenceDate.ValueIsDbNull)
				{
                    if (!DataVerify.VerifyInputDate(this.txtLicenceDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out ssn))
					{
						strCheckInfo = "输入的“登记证发证日期”不正确，" + ssn + ",请重新输入。";
						System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						tabInfor.SelectedTab = this.tabPageSheetRegMedical;
						this.txtLicenceDate.Focus();
						this.txtLicenceDate.SelectAll();
						return false;
					}
				}
			}

			///验证单位类型和农转非
			if (this.cboTranstype.SelectedIndex >= 0)
			{
				// Runs only when a transfer type is selected. With any corp type other than "81",
				// "82" or "83", a transfer type of "3" is rejected. "84" is not in this list, so
				// it is treated like any other corp type here. The message includes the corp
				// type's displayed text.
				if (cboCorpType.SelectedValue.ToString() != "81" 
                    && cboCorpType.SelectedValue.ToString() != "82" 
                    && cboCorpType.SelectedValue.ToString() != "83"
                    && cboTranstype.SelectedValue.ToString().Equals("3"))
				{
					strCheckInfo = "单位类型为“" + cboCorpType.Text + "”时，“农转非类别”不可为“农转工自谋职业人员”。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
					this.cboTranstype.Focus();
					this.cboTranstype.SelectAll();
					return false;
				}
			}

			// When cboOffiFlag is "1", a cboBelong value of "1" or "9" is rejected. These branches
			// focus the combo box without calling SelectAll.
			if (this.cboOffiFlag.SelectedValue.ToString() == "1")
			{
				if (this.cboBelong.SelectedValue.ToString() == "1" ||
					this.cboBelong.SelectedValue.ToString() == "9" )
				{
					strCheckInfo = "享受公费医疗补充医疗保险的单位的隶属关系不能为“中央”或“其他”,请重新输入。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg2;
					this.cboBelong.Focus();
					return false;
				}
			}

			// Applies only when sSuperBelong holds a value and cboOffiFlag is "1". cboBelong must
			// then equal sSuperBelong exactly, using an ordinal string comparison. For example,
			// "2" against "2" passes and "3" against "2" fails.
			if (!string.IsNullOrEmpty(this.sSuperBelong) &&
				!this.sSuperBelong.Equals(this.cboBelong.SelectedValue.ToString()) &&
				this.cboOffiFlag.SelectedValue.ToString() == "1")
			{
				strCheckInfo = "享受公费医疗补充医疗保险的二级单位的隶属关系必须与集中缴费单位的隶属关系一致,请重新输入。";
				System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tabInfor.SelectedTab = this.tabPageSheetReg2;
				this.cboBelong.Focus();
				return false;
			}

			// A form with cboOffiFlag "1" must also have chboMedical ticked. Which message appears
			// depends on whether the box can be changed.
			if (this.cboOffiFlag.SelectedValue.ToString() == "1" && !this.chboMedical.Checked)	//享受公费医疗补充医疗保险的单位必须参加医疗
			{
				// If chboMedical is enabled, the user can fix the problem by ticking it, so focus
				// goes to the checkbox on tabPageSheetReg2.
				if (this.chboMedical.Enabled)
				{
					strCheckInfo = "享受公费医疗补充医疗保险的单位必须参加医疗。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg2;
					chboMedical.Focus();
					return false;
				}
				else
				{
					// If chboMedical is disabled, it cannot be ticked, so the flag itself must
					// change. Focus goes to cboOffiFlag on tabPageSheetReg instead.
					strCheckInfo = "不参加医疗的单位不能享受公费医疗补充医疗保险。";
					System.Windows.Forms.MessageBox.Show(strCheckInfo, "提示",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					tabInfor.SelectedTab = this.tabPageSheetReg;
					cboOffiFlag.Focus();
					return false;
				}
			}

			// Reached only when every check above has passed. Apart from this result, the only
			// state this method may have written is the sIdCardNo_18 field set during the
			// identity-card check.
			return true;
		}
	}
}
