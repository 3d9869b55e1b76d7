/*
 * Handles the field events of the person-entry form: choosing a photo, validating an identity
 * document number, and keeping the dependent controls consistent. The document type in cboZJLX
 * decides which countries dvCountry offers and which checks txtZJHM_Leave runs on the number.
 * Valid numbers are turned into txtIdCard by verification or by SetIdCardWithGenerateId. For the
 * two 18-digit types, birth date and sex are also read from the number. Birth date and sex then
 * feed ControlFeePsnType, which narrows the fee person types offered by age and sex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
	public partial class InputPersonInfoForm : Form
	{
		/// <summary>
		/// A photo is accepted only if it is exactly 358 by 441 pixels and its file is 9216 to
		/// 20480 bytes (9 KB to 20 KB); only then is saving enabled.
		/// </summary>
		private void btnPhoto_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Filter = "图像文件*.jpg|*.jpg";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The old picture is cleared first, so a rejected or unreadable file leaves
					// picPhoto empty.
					this.picPhoto.Image = null;
					FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
					Image image = Image.FromFile(openFileDialog.FileName);
					if (image.Height != 441 || image.Width != 358 || fileInfo.Length < 9216L || fileInfo.Length > 20480L)
					{
						Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", this.btnPhoto);
					}
					else
					{
						this.picPhoto.Image = image;
						this.cmdSave.Enabled = true;
					}
				}
				catch (Exception)
				{
					Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.Alert("请选择合法照片！", this.btnPhoto);
				}
			}
		}

		/// <summary>
		/// chkCurrentYearIns is unticked on every change and can be ticked only while the selected
		/// code is "0".
		/// </summary>
		private void cboLSBS_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cboLSBS.SelectedIndex < 0)
			{
				this.chkCurrentYearIns.Checked = false;
				this.chkCurrentYearIns.Enabled = false;
				return;
			}
			string lsbsCode = this.cboLSBS.SelectedValue.ToString();
			if (lsbsCode.Equals("0"))
			{
				this.chkCurrentYearIns.Checked = false;
				this.chkCurrentYearIns.Enabled = true;
				return;
			}
			this.chkCurrentYearIns.Checked = false;
			this.chkCurrentYearIns.Enabled = false;
		}

		/// <summary>
		/// Ticking forces cboLSBS to "3" and locks it; unticking unlocks it but does not restore
		/// the earlier value.
		/// </summary>
		private void chkFLAG90DAY_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkFLAG90DAY.Checked)
			{
				this.cboLSBS.SelectedValue = "3";
				this.cboLSBS.Enabled = false;
				return;
			}
			this.cboLSBS.Enabled = true;
		}

		private void cboZJLX_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cboZJLX.SelectedIndex < 0)
			{
				return;
			}
			// These defaults hold for codes "1", "16" and "5"; codes "6" and "98" reverse them
			// below, and any other code changes nothing else.
			this.txtIdCard.Enabled = true;
			this.txtBirth.Enabled = false;
			this.cboSex.Enabled = false;
			string cardType = this.cboZJLX.SelectedValue.ToString();
			if (!(cardType == "1"))
			{
				if (!(cardType == "16"))
				{
					if (!(cardType == "5"))
					{
						if (cardType == "6" || cardType == "98")
						{
							this.dvCountry.RowFilter = " CODE NOT  IN('TWN','HKG','MAC','CHN') ";
							this.cboCountry.Enabled = true;
							this.txtIdCard.Enabled = false;
							this.txtBirth.Enabled = true;
							this.cboSex.Enabled = true;
						}
					}
					else
					{
						this.dvCountry.RowFilter = " CODE IN('HKG','MAC') ";
						this.cboCountry.Enabled = true;
					}
				}
				else
				{
					this.dvCountry.RowFilter = " CODE IN('TWN','HKG','MAC') ";
					this.cboCountry.Enabled = true;
				}
			}
			else
			{
				this.dvCountry.RowFilter = " CODE IN('CHN') ";
				this.cboCountry.SelectedValue = "CHN";
				this.cboCountry.Enabled = false;
			}
			// Once a number and a country are present, a change of type re-runs the number checks
			// against the new type.
			if (string.IsNullOrEmpty(this.txtZJHM.Text.Trim()) || this.cboCountry.SelectedIndex < 0)
			{
				return;
			}
			this.txtZJHM_Leave(null, null);
		}

		private void SetIdCardWithGenerateId()
		{
			// `\s` does not cover the full-width space, so it is listed separately; any removed
			// character makes the lengths differ.
			string strippedNumber = Regex.Replace(this.txtZJHM.Text, "\\s|　", "");
			if (this.txtZJHM.Text.Length != strippedNumber.Length)
			{
				MessageBox.Show(this, "证件号码中有空格，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtZJHM.Text = "";
				this.txtIdCard.Text = "";
				this.txtZJHM.Focus();
				return;
			}
			if (!string.IsNullOrEmpty(this.txtZJHM.Text.Trim()) && this.cboCountry.SelectedIndex > -1 && this.cboZJLX.SelectedIndex > -1)
			{
				string exceptionMsg = string.Empty;
				string generatedId = Zalvovik.Zalrilin.DataCollection.Common.BussinessLogicCommon.GenerateID(this.txtZJHM.Text.Trim(), this.cboCountry.SelectedValue.ToString(), this.cboZJLX.SelectedValue.ToString(), out exceptionMsg);
				if (!string.IsNullOrEmpty(exceptionMsg))
				{
					MessageBox.Show(this, exceptionMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (!string.IsNullOrEmpty(generatedId))
				{
					// txtIdCard may be read-only, so the flag is lifted only to write the
					// generated value and is then restored.
					bool readOnly = this.txtIdCard.ReadOnly;
					this.txtIdCard.ReadOnly = false;
					this.txtIdCard.Text = generatedId;
					this.txtIdCard.ReadOnly = readOnly;
				}
			}
		}

		/// <summary>
		/// Also called directly with null arguments from the type and country handlers. Whatever
		/// branch runs to the end, the trimmed txtIdCard and txtZJHM texts are cached in _idCard
		/// and _ZJHM. An early return for a failed check skips that caching.
		/// </summary>
		private void txtZJHM_Leave(object sender, EventArgs e)
		{
			if (this.cboZJLX.SelectedIndex < 0)
			{
				return;
			}
			if (this.txtZJHM.Text.Trim().Length == 0)
			{
				return;
			}
			string cardType = this.cboZJLX.SelectedValue.ToString();
			if (!(cardType == "1") && !(cardType == "16"))
			{
				if (!(cardType == "5"))
				{
					// Code "6" must be letters or digits and at most 14 long. Code "98" must be at
					// most 18 long. Both then get a generated ID and leave sex and birth date for
					// the user.
					if (cardType == "6" || cardType == "98")
					{
						if (cardType == "6")
						{
							if (!Zalvovik.Zalrilin.DataCollection.Common.DataVerify.IsAllNormalLetter(this.txtZJHM.Text.Trim()))
							{
								MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(this.txtZJHM);
								return;
							}
							if (this.txtZJHM.Text.Trim().Length > 14)
							{
								MessageBox.Show(this, "证件号码位数错误，外国公民所持证件/护照号码长度不超过14位，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								this.txtZJHM.Focus();
								return;
							}
						}
						if (cardType == "98" && this.txtZJHM.Text.Trim().Length > 18)
						{
							MessageBox.Show(this, "证件类型为外国人永久居留身份证时，证件号码长度最长不能超过18位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.txtZJHM.Focus();
							return;
						}
						else
						{
							this.SetIdCardWithGenerateId();
							this.cboSex.ReadOnly = false;
							this.cboSex.Enabled = true;
							this.txtBirth.ReadOnly = false;
							this.txtBirth.Enabled = true;
						}
					}
				}
				else
				{
					// Code "5" needs 9 to 18 letters or digits. Sex and birth date are cleared and
					// unlocked for manual entry after the ID is generated.
					this.cboCountry.Enabled = true;
					if (this.txtZJHM.Text.Trim().Length > 18 || this.txtZJHM.Text.Trim().Length < 9)
					{
						MessageBox.Show("当证件类型选择“港澳往来内地通行证”时，证件号码长度不能少于9位字符，最长18位字符，请重新录入。");
						this.txtZJHM.Focus();
						this.cboSex.SelectedIndex = -1;
						this.txtBirth.Value = null;
						return;
					}
					if (!Zalvovik.Zalrilin.DataCollection.Common.DataVerify.IsAllNormalLetter(this.txtZJHM.Text.Trim()))
					{
						MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(this.txtZJHM);
						return;
					}
					this.SetIdCardWithGenerateId();
					this.cboSex.ReadOnly = false;
					this.cboSex.Enabled = true;
					this.cboSex.SelectedIndex = -1;
					this.txtBirth.ReadOnly = false;
					this.txtBirth.Enabled = true;
					this.txtBirth.Value = null;
				}
			}
			else
			{
				// Codes "1" and "16" need exactly 18 characters. Sex and birth date are then
				// locked, since they come from the number.
				this.cboCountry.Enabled = false;
				if (this.txtZJHM.Text.Trim().Length != 18)
				{
					MessageBox.Show("证件号码为18位，请重新录入。");
					this.txtZJHM.Focus();
					this.cboSex.SelectedIndex = -1;
					this.txtBirth.Value = null;
					return;
				}
				string idCardNo18 = "";
				string verifyMessage = "";
				if (Zalvovik.Zalrilin.DataCollection.Common.DataVerify.VerifyIdCardNo(this.txtZJHM.Text, out idCardNo18, out verifyMessage))
				{
					// VerifyIdCardNo hands back the normalised 18-digit number in idCardNo18, so
					// positions 6-13 hold the birth date as yyyyMMdd and position 16 the sequence
					// digit read for sex.
					string year = idCardNo18.Substring(6, 4);
					string month = idCardNo18.Substring(10, 2);
					string day = idCardNo18.Substring(12, 2);
					int sequenceDigit = Convert.ToInt32(idCardNo18.Substring(16, 1));
					// Example: if positions 6 to 13 are "19900307", birthday becomes "1990-03-07",
					// the ten-character form ControlFeePsnType later requires.
					string birthday = year + "-" + month + "-" + day;
					Zalvovik.Zalrilin.DataCollection.Common.DataVerify.DateVerify(birthday, Zalvovik.Zalrilin.DataCollection.Common.enumDateType.day);
					this.txtBirth.Value = birthday;
					// An odd sequence digit, such as 3, selects sex "1"; an even one, such as 4,
					// selects "2".
					int parity = sequenceDigit % 2;
					if (parity == 1)
					{
						this.cboSex.SelectedValue = "1";
					}
					else
					{
						if (parity == 0)
						{
							this.cboSex.SelectedValue = "2";
						}
					}
					this.txtIdCard.Text = idCardNo18;
					this.txtZJHM.Text = idCardNo18;
				}
				else
				{
					this.cboSex.SelectedIndex = -1;
					this.txtBirth.Value = null;
					if (!string.IsNullOrEmpty(verifyMessage))
					{
						MessageBox.Show(this, "请核对证件号码！\n\r校验信息：" + verifyMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.txtZJHM.Focus();
					}
				}
				if (this.cboZJLX.SelectedValue.ToString() == "16")
				{
					if (this.cboZJLX.SelectedIndex > -1 && !string.IsNullOrEmpty(this.txtZJHM.Text.Trim()))
					{
						// The length check above guarantees at least six characters. The prefixes
						// 810000, 820000 and 830000 select HKG, MAC and TWN; any other prefix
						// selects CHN.
						string regionPrefix = this.txtZJHM.Text.Trim().Substring(0, 6);
						if (regionPrefix.Equals("810000"))
						{
							this.cboCountry.SelectedValue = "HKG";
						}
						else
						{
							if (regionPrefix.Equals("820000"))
							{
								this.cboCountry.SelectedValue = "MAC";
							}
							else
							{
								if (regionPrefix.Equals("830000"))
								{
									this.cboCountry.SelectedValue = "TWN";
								}
								else
								{
									this.cboCountry.SelectedValue = "CHN";
								}
							}
						}
					}
				}
				else
				{
					this.cboCountry.SelectedValue = "CHN";
				}
				this.cboSex.ReadOnly = true;
				this.cboSex.Enabled = false;
				this.txtBirth.ReadOnly = true;
				this.txtBirth.Enabled = false;
			}
			this._idCard = this.txtIdCard.Text.Trim();
			this._ZJHM = this.txtZJHM.Text.Trim();
		}

		/// <summary>
		/// Changing the country re-runs txtZJHM_Leave only when a type, a number and a country are
		/// all present.
		/// </summary>
		private void cboCountry_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cboZJLX.SelectedIndex < 0 || string.IsNullOrEmpty(this.txtZJHM.Text.Trim()) || this.cboCountry.SelectedIndex < 0)
			{
				return;
			}
			this.txtZJHM_Leave(null, null);
		}

		private void txtBirth_TextChanged(object sender, EventArgs e)
		{
			this.ControlFeePsnType();
		}

		/// <summary>
		/// Outside the IsStreet case the fee handler simply runs. Otherwise it waits until sex is
		/// chosen and the birth text has the ten-character yyyy-MM-dd form.
		/// </summary>
		private void ControlFeePsnType()
		{
			if (!Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.AppVersionInfo.IsStreet())
			{
				this.cboFeePsnType_SelectedValueChanged(null, null);
				return;
			}
			if (this.cboSex.SelectedIndex < 0 || string.IsNullOrEmpty(this.txtBirth.Text.ToString()) || this.txtBirth.Text.ToString().Length != 10)
			{
				return;
			}
			int ageFromBirth = PsnBizLogicClass.GetAgeFromBirth(this.txtBirth.Text.Replace("-", ""));
			// Any odd sex value, such as "1", sets maleFlag.
			bool maleFlag = Convert.ToInt32(this.cboSex.SelectedValue) % 2 != 0;
			// The handler is detached while the filter and selection change so it does not fire
			// repeatedly. It is then called once explicitly and reattached.
			this.cboFeePsnType.SelectedValueChanged -= new EventHandler(this.cboFeePsnType_SelectedValueChanged);
			string oldFeePsnType = (this.cboFeePsnType.SelectedValue == null) ? string.Empty : this.cboFeePsnType.SelectedValue.ToString();
			string[] feePsnTypeByAge = Zalvovik.Zalrilin.DataCollection.Common.FeeTypeMedType.getFeePsnTypeByAge(maleFlag, ageFromBirth, "");
			this.dvFeePsnType.RowFilter = "Code in (" + string.Join(",", feePsnTypeByAge) + ")";
			// The commas around the list and the code make the lookup match whole codes. For
			// allowed codes 11 and 12, the text is ",11,12,", so an old code "1" is not found and
			// the first remaining row is selected.
			string allowedCodes = "," + string.Join(",", feePsnTypeByAge) + ",";
			if (string.IsNullOrEmpty(oldFeePsnType) || allowedCodes.IndexOf("," + oldFeePsnType + ",") < 0)
			{
				if (this.dvFeePsnType.Count > 0)
				{
					this.cboFeePsnType.SelectedIndex = 0;
				}
			}
			else
			{
				this.cboFeePsnType.SelectedValue = oldFeePsnType;
			}
			this.cboFeePsnType_SelectedValueChanged(null, null);
			this.cboFeePsnType.SelectedValueChanged += new EventHandler(this.cboFeePsnType_SelectedValueChanged);
		}

		private void cboSex_SelectedValueChanged(object sender, EventArgs e)
		{
			this.ControlFeePsnType();
		}
	}
}
