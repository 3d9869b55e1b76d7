/*
 * Keeps the identity, sex, birth date and fee-person-type fields of the person form consistent as
 * the user edits them. Leaving the ID card box or the document number box checks the number. If
 * the check passes, the birth date comes from characters 6 to 13 of the converted number and the
 * sex from whether character 16 is odd or even. Changes to sex, birth date or ID card rerun
 * SelFeePsnType, which narrows the fee type list with a row filter. The birth-date handler then
 * sets the 90-day checkbox, which can lock cboLSBS to "3". Some handlers detach a
 * SelectedValueChanged handler while they set a value in code, so the assignment does not re-enter
 * it.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
	public partial class ModiPsnInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets every label listed here to the unneeded colour, including label8, which the caller
		/// then recolours.
		/// </summary>
		private void ChangeLabelColorToResume()
		{
			lblSex.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblBirth.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblHomePlace.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblNation.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblResidentType.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblResidentProvince.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblResidentDistrict.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblResident.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblZip.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblTel.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblFeeMan.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblFeeMethod.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblHosp_1.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			lblLSBS.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			label8.ForeColor=ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
		}

		private void cboJoinMethod_SelectedValueChanged(object sender, System.EventArgs e)
		{
			Control ctrl=(Control)sender;
			// If the first M_Person row has Status "1", this value may not change: a message is
			// shown and the combo is put back to that row's Exp_Status.
			if(this.dsPerson.Tables["M_Person"].Rows[0]["Status"].ToString()=="1")
			{
                MessageBox.Show("该人员处于增员状态，先进行减员处理后，才可修改参保原因!");
				// The handler is detached during the restore so the assignment does not re-enter
				// this method and show the message again.
				cboJoinMethod.SelectedValueChanged-=new EventHandler(cboJoinMethod_SelectedValueChanged);
				cboJoinMethod.SelectedValue=this.dsPerson.Tables["M_Person"].Rows[0]["Exp_Status"].ToString();
				cboJoinMethod.SelectedValueChanged+=new EventHandler(cboJoinMethod_SelectedValueChanged);
				return;
			}
			

			// Index -1 means nothing is selected, so SelectedValue cannot be read below.
			if(cboJoinMethod.SelectedIndex==-1)
				return;
			if(cboJoinMethod.SelectedValue.ToString().Equals("0"))
				ChangeLabelColorToNewJoin();
			else if(cboJoinMethod.SelectedValue.ToString().Equals("1"))
				ChangeLabelColorToResume();

			// Runs after the label recolouring so label8 ends needed for "0" and unneeded for "1";
			// any other value leaves every label as it was.
			if(cboJoinMethod.SelectedValue.ToString().Equals("0"))
			{
				this.label8.ForeColor= ConstDefinitionsClass.LABEL_COLOR_NEEDED;
			}
			else if(cboJoinMethod.SelectedValue.ToString().Equals("1"))
			{
				this.label8.ForeColor= ConstDefinitionsClass.LABEL_COLOR_UNNEEDED;
			}
		}
		
		private void txtIdCard_Leave(object sender, System.EventArgs e)
		{
			if(this.txtIdCard.Text.Trim().Length==0)
				return;
			// The length check uses the trimmed text; on failure sex and birth date are cleared so
			// no stale derived values remain.
			if(this.txtIdCard.Text.Trim().Length!=18 && this.txtIdCard.Text.Trim().Length!=15)
			{
				MessageBox.Show("公民身份号码15位或18位，请重新录入。");
				txtIdCard.Focus();
				cboSex.SelectedIndex=-1;
				txtBirth.Value=null;
				return;
			}
			string strConverIdCard="";
			string strMessage="";
			// VerifyIdCardNo returns the converted number in strConverIdCard, and the substrings
			// below read fixed positions from it. Example: if characters 6 to 13 are 19900307 and
			// character 16 is 3, birthday becomes 1990-03-07, and 3 % 2 = 1 selects sex "1".
			if (Zalvovik.Zalrilin.DataCollection.Common.DataVerify.VerifyIdCardNo(this.txtIdCard.Text,out strConverIdCard,out strMessage)==true)
			{	
				string dealYear=strConverIdCard.Substring(6,4);
				string dealMonth=strConverIdCard.Substring(10,2);
				string dealDay=strConverIdCard.Substring(12,2);
				int sex=Convert.ToInt32(strConverIdCard.Substring(16,1));
				string birthday=dealYear+"-"+dealMonth+"-"+dealDay;
				Zalvovik.Zalrilin.DataCollection.Common.DataVerify.DateVerify(birthday,Zalvovik.Zalrilin.DataCollection.Common.enumDateType.day);	
				this.txtBirth.Value=birthday;
				
				int results=sex%2;
					
				if(results==1)
				{	
					this.cboSex.SelectedValue="1";
				}
				else if(results==0)
				{
					this.cboSex.SelectedValue="2";
				}

				// The converted number replaces what the user typed.
				txtIdCard.Text=strConverIdCard;

			}
			else
			{
				// On failure the derived fields are cleared; the message and refocus appear only
				// when the check returned a message.
				cboSex.SelectedIndex=-1;
				this.txtBirth.Value=null;
				if (!string.IsNullOrEmpty(strMessage))
				{
					MessageBox.Show(this,"请核对核对公民身份号码！\n\r校验信息："+strMessage,"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					txtIdCard.Focus();
				}

			}
			// Reached after any valid-length input, including a failed check, where SelFeePsnType
			// returns early because sex was cleared.
			SelFeePsnType(sender,e);
		}

		/// <summary>
		/// Only in the street edition: it needs a sex selection and a birth date, computes age from
		/// the birth text with dashes removed, and passes true for an odd sex code.
		/// </summary>
		private void SelFeePsnType(object sender, System.EventArgs e)
		{
			//街道版：成员类别下拉选项根据业务规则只显示该条件下的成员类别
			if(!AppVersionInfo.IsStreet())
			{
				return;
			}
			if((this.cboSex.SelectedIndex<0)||(string.IsNullOrEmpty(this.txtBirth.Value.ToString())))
				return ;
			int age = PsnBizLogicClass.GetAgeFromBirth(this.txtBirth.Text.Replace("-",""));

			bool flag=!(Convert.ToInt32(cboSex.SelectedValue)%2==0);
			// The fee type handler is detached while the filter changes, then called once
			// explicitly and attached again, so it runs exactly once per refilter.
			this.cboFeePsnType.SelectedValueChanged-=new EventHandler(this.cboFeePsnType_SelectedValueChanged);
			// The current selection is saved and assigned again after the filter changes the list.
			string currSelectedValue=this.cboFeePsnType.SelectedValue==null?string.Empty:this.cboFeePsnType.SelectedValue.ToString();
			// The codes from getFeePsnTypeByAge are joined with commas into an IN list; for
			// example, codes 21 and 23 give "Code in (21,23)".
			this.dvFeePsnType.RowFilter=("Code in (" + string.Join(",", FeeTypeMedType.getFeePsnTypeByAge(flag,age,"")) + ")");
			this.cboFeePsnType.SelectedValue=currSelectedValue;
			this.cboFeePsnType_SelectedValueChanged(sender, e); 
			this.cboFeePsnType.SelectedValueChanged += new EventHandler(this.cboFeePsnType_SelectedValueChanged);
		}

		private void cboDeductMode_SelectedValueChanged(object sender, System.EventArgs e)
		{
		}

		private void cmdPrint_Click(object sender, System.EventArgs e)
		{            
			// Printing is handed off to PrintT_6.
			this.PrintT_6();		
		}
	
		private void txtKinfolksIDCard_Leave(object sender, System.EventArgs e)
		{
		}

		private void txtBirth_TextChanged(object sender, System.EventArgs e)
		{
			// Acts only once sex is chosen and the text is a full 10-character date, then
			// refilters the fee types and needs a fee type to be selected.
			if (string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
				return;
			if (cboSex.SelectedIndex<=-1)
				return;
			if (this.txtBirth.Text.ToString().Trim().Length != 10)
				return;
			
			SelFeePsnType(sender,e);
			if (this.cboFeePsnType.SelectedIndex <= -1)
				return;
			bool isEnable = false;
			// IsFLag90Day takes the fee type and the birth date as digits only. It returns the
			// suggested checkbox state, and through isEnable whether the box may be edited.
			bool flag90days = CommonFunction.IsFLag90Day((cboFeePsnType.SelectedIndex>-1?cboFeePsnType.SelectedValue.ToString():""), (string.IsNullOrEmpty(this.txtBirth.Text.Trim()) ? "" : this.txtBirth.Text.Trim().Replace("-","")), out isEnable);
			// When fee type and birth date still match oldFeePsntype and oldBirth, the saved
			// oldFlag90Days is kept, and the box stays editable only for fee type "23".
			if (this.oldFeePsntype.Equals(this.cboFeePsnType.SelectedValue.ToString()) && this.oldBirth.Equals(this.txtBirth.Text.Trim().Replace("-","")))
			{
				this.chkFLAG90DAY.Checked = oldFlag90Days;
				if (this.cboFeePsnType.SelectedValue.ToString() == "23")
					this.chkFLAG90DAY.Enabled = isEnable;
				else
					this.chkFLAG90DAY.Enabled = false;
			}
			else
			{
				// Otherwise the computed state is applied. A checked box forces cboLSBS to "3",
				// and chkFLAG90DAY_CheckedChanged then disables cboLSBS.
				this.chkFLAG90DAY.Checked = flag90days;
				this.chkFLAG90DAY.Enabled = isEnable;				
				if (chkFLAG90DAY.Checked)
					this.cboLSBS.SelectedValue = "3";
			}
		}

		private void cboKINFOLKSCARDTYPE_SelectedValueChanged(object sender, System.EventArgs e)
		{
		}

		private void cboLSBS_SelectedValueChanged(object sender, System.EventArgs e)
		{
		    // Every change clears the current-year checkbox; only value "0" leaves it enabled.
		    if (this.cboLSBS.SelectedIndex < 0) 
				return;
			string strlsbs=this.cboLSBS.SelectedValue.ToString();
			if (strlsbs.Equals("0"))
			{
				this.chkCurrentYearIns.Checked=false;
				this.chkCurrentYearIns.Enabled=true;
			}
			else
			{
				this.chkCurrentYearIns.Checked=false;
			    this.chkCurrentYearIns.Enabled=false;
			}
		}

		private void cboSex_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Sex is an input to the fee type filter, so changing it refilters.
			SelFeePsnType(sender,e);
		}

		/// <summary>
		/// 证件类型切换
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboZJLX_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(cboZJLX.SelectedValue==null) return ;
			// Document type "5" makes sex and birth date user-entered and clears them; any other
			// type locks both.
			if(cboZJLX.SelectedValue.ToString()=="5") //港澳往来内地通行证
			{
				cboSex.ReadOnly=false;
				cboSex.Enabled=true;
				cboSex.SelectedIndex=-1;
				this.txtBirth.ReadOnly=false;
				txtBirth.Enabled=true;
				txtBirth.Value=null;

			}
			else
			{
				cboSex.ReadOnly=true;
				cboSex.Enabled=false;
				this.txtBirth.ReadOnly=true;
				txtBirth.Enabled=false;
			}
		}

		/// <summary>
		/// 选中90天内新生儿为“01”时，参保情况锁定为“新增参保”
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkFLAG90DAY_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking only re-enables cboLSBS; its value stays "3" until the user changes it.
			if (chkFLAG90DAY.Checked)
			{
				cboLSBS.SelectedValue = "3";
				cboLSBS.Enabled = false;
			}
			else
			{
				cboLSBS.Enabled = true;
			}
		}

        /// <summary>
        /// 根据证件类型(5,6,98)添加规则生成个人身份证
        /// </summary>
        private void SetIdCardWithGenerateId()
        {
            // Strips ASCII whitespace and full-width spaces. A length difference means the number
            // held spaces, and both number fields are then cleared.
            string strZJHM = Regex.Replace(txtZJHM.Text, @"\s|　", "");
            if (txtZJHM.Text.Length != strZJHM.Length)
            {
                MessageBox.Show(this, "证件号码中有空格，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtZJHM.Text = "";
                txtIdCard.Text = "";
                txtZJHM.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtZJHM.Text.Trim()) || cboCountry.SelectedIndex <= -1 || cboZJLX.SelectedIndex <= -1)
            {
                return;
            }
            string strMessage = string.Empty;
            // GenerateID builds the ID card value from the number, country and document type. A
            // returned message stops here, and an empty result is ignored.
            string strDataId = BussinessLogicCommon.GenerateID(txtZJHM.Text.Trim(), cboCountry.SelectedValue.ToString(), cboZJLX.SelectedValue.ToString(), out strMessage);
            if (!string.IsNullOrEmpty(strMessage))
            {
                MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(strDataId))
            {
                return;
            }
			// txtIdCard may be read-only, so it is opened for the assignment and its earlier state
			// is restored.
			bool readorlyStatus=txtIdCard.ReadOnly;
			txtIdCard.ReadOnly=false;
            this.txtIdCard.Text = strDataId;
			txtIdCard.ReadOnly=readorlyStatus;
        }

		/// <summary>
		/// 证件号码离开事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtZJHM_Leave(object sender, System.EventArgs e)
		{
			// Does nothing without a document type or a number, then branches on the type.
			if(this.cboZJLX.SelectedIndex<0) return;
			if(this.txtZJHM.Text.Trim().Length==0)
				return;
			// For "1" and "16" the number must be 18 characters. On success the converted number
			// is written into both txtIdCard and txtZJHM.
			if(this.cboZJLX.SelectedValue.ToString()=="1" || this.cboZJLX.SelectedValue.ToString()=="16") //身份证或台湾身份证
			{
				this.cboCountry.Enabled = false;
				/** 中国公民身份证号码
				 * 15位：年月日为6位,对应string[6，7]
				 * 18位：年月日为8位。对应string[6，8]
				 * */
				if (this.txtZJHM.Text.Trim().Length!=18)
				{
					MessageBox.Show("证件号码为18位，请重新录入。");
					txtZJHM.Focus();
					this.cboSex.SelectedIndex=-1;
					this.txtBirth.Value=null;
					return;
				}
			
				string strConverIdCard="";
				string strMessage="";
				if (Zalvovik.Zalrilin.DataCollection.Common.DataVerify.VerifyIdCardNo(this.txtZJHM.Text,out strConverIdCard,out strMessage)==true)
				{	
					string dealYear=strConverIdCard.Substring(6,4);
					string dealMonth=strConverIdCard.Substring(10,2);
					string dealDay=strConverIdCard.Substring(12,2);
					int sex=Convert.ToInt32(strConverIdCard.Substring(16,1));
					string birthday=dealYear+"-"+dealMonth+"-"+dealDay;
					Zalvovik.Zalrilin.DataCollection.Common.DataVerify.DateVerify(birthday,Zalvovik.Zalrilin.DataCollection.Common.enumDateType.day);	
					this.txtBirth.Value=birthday;
				
					int results=sex%2;
					
					if(results==1)
					{	
						this.cboSex.SelectedValue="1";
					}
					else if(results==0)
					{
						this.cboSex.SelectedValue="2";
					}

					txtIdCard.Text=strConverIdCard;
					txtZJHM.Text=strConverIdCard;

				}
				else
				{
					cboSex.SelectedIndex=-1;
					this.txtBirth.Value=null;
					if (!string.IsNullOrEmpty(strMessage))
					{
						MessageBox.Show(this,"请核对证件号码！\n\r校验信息："+strMessage,"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtZJHM.Focus();
					}

				}
				// Sex and birth date are locked whether or not the check passed, since they come
				// from the number.
				cboSex.ReadOnly=true;
				cboSex.Enabled=false;
				this.txtBirth.ReadOnly=true;
				txtBirth.Enabled=false;
			}
			else if(cboZJLX.SelectedValue.ToString()=="5" ) 
			{
				// Type "5" needs 9 to 18 characters that pass IsAllNormalLetter before the ID card
				// is generated. Sex and birth date then stay editable.
				if(this.txtZJHM.Text.Trim().Length > 18 ||  this.txtZJHM.Text.Trim().Length < 9)
				{
					MessageBox.Show("当证件类型选择“港澳往来内地通行证”时，证件号码长度不能少于9位字符，最长18位字符，请重新录入。");
					txtZJHM.Focus();
					return;
				}
				if(!Zalvovik.Zalrilin.DataCollection.Common.DataVerify.IsAllNormalLetter(this.txtZJHM.Text.Trim()))
				{
					MessageBox.Show(this,"证件号码只能包含英文字母或数字！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					ControlCommon.SelectAllText(txtZJHM);
					return;
				}	
				SetIdCardWithGenerateId();	
				cboSex.ReadOnly=false;
				cboSex.Enabled=true;

				this.txtBirth.ReadOnly=false;
				txtBirth.Enabled=true;
			}
			else if(cboZJLX.SelectedValue.ToString()=="6" || cboZJLX.SelectedValue.ToString()=="98") //外国人证件
			{
				// Type "6" must pass IsAllNormalLetter and be at most 14 characters; type "98" is
				// only limited to 18 characters.
				if(cboZJLX.SelectedValue.ToString()=="6") //外国人所持证件
				{
					if(!Zalvovik.Zalrilin.DataCollection.Common.DataVerify.IsAllNormalLetter(this.txtZJHM.Text.Trim()))
					{
						MessageBox.Show(this,"证件号码只能包含英文字母或数字！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						ControlCommon.SelectAllText(txtZJHM);
						return;
					}
					else if(this.txtZJHM.Text.Trim().Length>14)
					{
						MessageBox.Show(this,"证件号码位数错误，外国公民所持证件/护照号码长度不超过14位，请重新录入。","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtZJHM.Focus();
						return;
					}
				}
				else //外国人永久居留身份证
				{
					if(this.txtZJHM.Text.Trim().Length>18)
					{
						MessageBox.Show(this,"证件类型为外国人永久居留身份证时，证件号码长度最长不能超过18位!","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtZJHM.Focus();
						return;
					}
				}
				
				// Both types then generate the ID card and leave sex and birth date editable, even
				// when generation shows a message.
				SetIdCardWithGenerateId();
				cboSex.ReadOnly=false;
				cboSex.Enabled=true;

				this.txtBirth.ReadOnly=false;
				txtBirth.Enabled=true;
			}
		}
	}
}
