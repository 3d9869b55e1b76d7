/*
 * Backs a Windows form for looking up one person by an 18-digit citizen ID number and listing,
 * adding to or deleting that person's exchange records. btnQuery_Click checks the ID and calls
 * VALLENORExchangeFacade for the person. It builds a Mi_Code filter from the person's hospital
 * columns for ExchangeFacade, then hands the person keys to QueryAndDisplayExchangeInfo, which
 * fills grdExchangeInfo and the totals. sCorpSN and sPsnSN are the shared state: the query sets
 * them, the clear button resets them, and deletion reuses them to re-query. Button and input-area
 * states are switched by enableQuery, enableDanju and ChangeInputStatus, so the order of those
 * calls decides what the user can edit.
 */
using System;  
using System.Collections.Generic;  
using System.Data;  
using System.Windows.Forms;  
using Zalvovik.PelmeRia.DataCollection.ClientCommon;  
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;  
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;  
using Zalvovik.PelmeRia.DataCollection.Common;  
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;  
using Zalvovik.PelmeRia.DataCollection.Common.Data;  
  
using C1.Win.C1List;  
using C1.Win.C1FlexGrid;  
using C1.C1Excel;  
using C1.Win.C1Input;  
  
namespace Zalvovik.PelmeRia.DataCollection.SGBX  
{  
	public partial class GSInhExchangeInfoInputForm : Form  
	{  
		/// <summary>
		/// Write-only entry point: stores the value, shows it in txtIDCard and runs the full query
		/// at once when it is not blank after trimming.
		/// </summary>
		public string SIdCard  
		{  
			set  
			{  
				sIdCard = value;  
				txtIDCard.Text = sIdCard;  
				if (!string.IsNullOrEmpty(sIdCard.Trim()))  
				{  
					// The query handler reads only txtIDCard and the form state, never sender or
					// e, so null arguments are enough.
					btnQuery_Click(null, null);  
				}  
			}  
		}  
		/// <summary>
		/// Used in the code here only for GetSpecialHospital, which loads the hospital list for a
		/// filter string.
		/// </summary>
		ExchangeFacade exchangeFacade = new ExchangeFacade();  
		/// <summary>
		/// Serves the person lookup, the person-existence check, the exchange query and the
		/// deletion.
		/// </summary>
		VALLENORExchangeFacade gssyexchangefacade = new VALLENORExchangeFacade();  
		/// <summary>
		/// Written only by CalcSumOfItems.
		/// </summary>
		decimal summary; //金额合计  
		DataView dvOutHospital = new DataView();  
		DataSet rsAllHospital;  
		/// <summary>
		/// Result of GetSpecialHospital for the current person's hospitals, or for an empty filter
		/// when a new person is being entered.
		/// </summary>
		DataSet rsMyHospital;  
		/// <summary>
		/// One shared wait window; btnQuery_Click shows it and hides it again in its finally block.
		/// </summary>
		WaitWindowClass waitWindow = new WaitWindowClass();  
		enumOpStatus opStatus;  
  
		/// <summary>
		/// Corp and person keys from the last successful lookup; deletion re-queries with them, and
		/// query start and the clear button reset them.
		/// </summary>
		string sCorpSN = "";  
		string sPsnSN = "";  
		/// <summary>
		/// Keys of the current exchange; cleared whenever the grid is re-queried or rows are
		/// deleted.
		/// </summary>
		string sExchangeSN = "";  
		string sApproveTableNo = "";  
		string sPrevHospital = "";  
		string sOldHospital = "";  
		string sOldOccurDate = "";  
		string sOldDanJuHao = "";  
		string sOldZhuYuanHao = "";  
		string sOldAreaFlag = "";  
		string sOldOtherCityType = "";  
		string sIdCard = string.Empty;  
		string sOldGsCard = string.Empty;  
		string sOldRuYuanDate = string.Empty;  
		string sOldChuYuanDate = string.Empty;  
		string sOldFirstDate = string.Empty;  
		string sOldInhType = string.Empty;  
		string sOldInhMode = string.Empty;  
		string sOldOutMode = string.Empty;  
		string sOldSp_ID = string.Empty;  
		string sOldInhClass = string.Empty;  
		string sOldOutHosp = string.Empty;  
		string sOldDiagInfo = string.Empty;  
		string sOldBillCount = string.Empty;  
		string sOldSum = "0";  
  
		public GSInhExchangeInfoInputForm()  
		{  
			InitializeComponent();  
		}  
  
  
  
		#region //重新统计各项费用合计  
		/// <summary>  
		/// 重新统计各项费用合计  
		/// </summary>  
		private void CalcSumOfItems()  
		{  
			try  
			{  
				// Zeroing first means that if any conversion below throws, summary is left at 0
				// rather than at the previous total.
				summary = 0;  
				// Each blank or unreadable field counts as zero, e.g. 100 Western medicine, blank
				// exam fee and 20.5 other give 120.5.
				summary = DataConvert.ConvertObjectToDecimalDefaultZero(txtXiYaoFei.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongChengYao.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtJianChaFei.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtZhiLiaoFei.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtHuaYanFei.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtCaiLiaoFei.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongCaoYao.Value) +  
				   DataConvert.ConvertObjectToDecimalDefaultZero(txtQiTa.Value);
			}
			catch (Exception ex)  
			{  
				// Errors are only logged; the caller gets no signal, and summary keeps the zero
				// set above.
				ExceptionManager.OutPutLog(ex);  
			}  
		}  
		#endregion  
  
		#region //退出按钮  
		private void btnExit_Click(object sender, EventArgs e)  
		{  
			this.Close();  
		}  
		#endregion  
  
		#region //清除按钮  
		/// <summary>  
		/// 清除按钮  
		/// </summary>  
		private void btnClear_Click(object sender, EventArgs e)  
		{  
			// The hospital list is unbound before the generic form clear, then the defaults below
			// are set again, because ClearForm empties the combos.
			cboHospital.DataSource = null;  
			sCorpSN = "";  
			sPsnSN = "";  
			sExchangeSN = "";  
			sApproveTableNo = "";  
			ControlCommon.ClearForm(this);  
			txtBillCount.Value = 0;  
			cboLocalOrOtherCities.SelectedValue = "1";  
			cboOtherCitiesType.Enabled = false;  
			cboMedicalType.SelectedValue = 21;  
			btnNew.Enabled = false;  
			btnDel.Enabled = false;  
			btnEdit.Enabled = false;  
			btnSave.Enabled = false;  
			btnGenAppTab.Enabled = false;  
			ControlCommon.ClearC1FlexGrid(grdExchangeInfo);  
			// The bill input area is enabled while its fields are cleared, then disabled by
			// ChangeInputStatus(false) and enableDanju(false).
			enableDanju(true);  
			ClearExchangeInfoData();  
			ChangeInputStatus(false);  
			enableDanju(false);  
			SetGrdRecordNumText();  
			// The grid was just emptied, so both totals become 0.
			SetBillCountAndFeeAmntSumValues("notPerPay");  
			enableQuery(false);  
		}  
		#endregion  
  
		#region//填充结算单数目、费用合计  
  
  
		/// <summary>
		/// Only the default "notPerPay" argument does anything; any other value leaves both total
		/// boxes unchanged. Data rows start at Rows.Fixed, so header rows are not summed; e.g. rows
		/// (1 bill, 300.00) and (2 bills, 150.50) give 3 and 450.50.
		/// </summary>
		private void SetBillCountAndFeeAmntSumValues(string grd = "notPerPay")  
		{  
			int intBillCountSum = 0;  
			decimal intFeeAmntSum = 0;  
			if (grd == "notPerPay")  
			{  
				for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)  
				{  
					intBillCountSum += Convert.ToInt32(grdExchangeInfo[i, "Bill_Count"]);  
					intFeeAmntSum += Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);  
				}  
				txtBillCountSum.Value = intBillCountSum;  
				txtFeeSum.Value = intFeeAmntSum;  
			}  
		}  
		#endregion  
  
  
  
		#region //SetGrdRecordNumText  
  
		private void SetGrdRecordNumText()  
		{  
			// Data rows only: with one fixed header row and six rows in total this shows 5.
			txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;  
			// Counts the SN values of rows whose SelectedColumn is checked, the same list deletion
			// acts on.
			txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;  
		}  
  
		#endregion  
  
		#region //删除按钮  
		/// <summary>  
		/// 删除按钮  
		/// </summary>  
		private void btnDel_Click(object sender, EventArgs e)  
		{  
			// Three exits before deleting: the grid has no data rows, no row is checked, or the
			// user answers No.
			if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)  
			{  
				MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
				ControlCommon.SelectAllText(txtIDCard);  
				return;  
			}  
  
			List<string> listSelSN = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);  
  
			if (listSelSN.Count == 0)  
			{  
				MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
				grdExchangeInfo.Focus();  
				return;  
			}  
  
			if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo,  
				MessageBoxIcon.Question) == DialogResult.No)  
			{  
				grdExchangeInfo.Focus();  
				return;  
			}  
			string strMsg = "";  
			// Deletes every checked exchange by its SN in one call.
			gssyexchangefacade.DeleteExchangeInfo(listSelSN);  
  
			if (string.IsNullOrEmpty(strMsg))  
			{  
				MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
			}  
			else  
			{  
				MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);  
				return;  
			}  
			// After deletion the current exchange keys are dropped and the grid is rebuilt from
			// the stored person keys; if no rows remain, the re-query also clears the input area.
			sExchangeSN = "";  
			sApproveTableNo = "";  
			//重新查询交易数据  
			QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);  
		}  
		#endregion  
  
  
		#region //清空查询区数据  
		//清空查询区数据  
		private void ClearQueryData()  
		{  
			// Resets only the person fields, used when the user chooses to type in a person who
			// was not found.
			txtName.Text = "";  
			cboCorp.SelectedIndex = -1;  
			cboSex.SelectedIndex = -1;  
		}  
		#endregion  
  
  
		#region //查询按钮  
		/// <summary>  
		/// 查询按钮  
		/// </summary>  
		private void btnQuery_Click(object sender, EventArgs e)  
		{  
			string strCardType = "", strMsg = "";  
			// Keys are cleared and the person fields locked before validation, so a rejected ID
			// leaves no keys from an earlier person.
			sCorpSN = string.Empty;  
			sPsnSN = string.Empty;  
			enableQuery(false);  
  
			if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))  
			{  
				MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
				ControlCommon.SelectAllText(txtIDCard);  
				return;  
			}  
			// Length is checked after trimming and must be exactly 18.
			if (txtIDCard.Text.Trim().Length != 18)  
			{  
				MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
				ControlCommon.SelectAllText(txtIDCard);  
				return;  
			}  
			if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))  
			{  
				//如果是外籍人士不用考虑身份证合法性  
				if (!DataVerify.VerifyIdCardNo((txtIDCard.Text.Trim()), out strCardType, out strMsg))  
				{  
					MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
					ControlCommon.SelectAllText(txtIDCard);  
					return;  
				}  
			}  
			// A medical type is required because QueryAndDisplayExchangeInfo passes its
			// SelectedValue to the exchange query.
			if (cboMedicalType.SelectedIndex < 0)  
			{  
				MessageBox.Show(this, "请录入就诊类别。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
				return;  
			}  
			try  
			{  
				Cursor.Current = Cursors.WaitCursor;  
				waitWindow.Show("正在查询数据......");  
				// The lookup is scoped by the logged-in operator's CorpSn and the application
				// info.
				DataSet rsPerson = gssyexchangefacade.GetPersonByIdCard((txtIDCard.Text.Trim()), OperatorInfo.CorpSn,AppVersionInfo.App_info);  
  
				if (!string.IsNullOrEmpty(strMsg))  
				{  
					waitWindow.Hide();  
					MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);  
					return;  
				}  
				// Only the first returned row is used.
				if (rsPerson != null && rsPerson.Tables.Count > 0 && rsPerson.Tables[0].Rows.Count > 0)  
				{  
					string sIdCard = Convert.ToString(rsPerson.Tables[0].Rows[0]["IDCARD"]);  
					string sName = Convert.ToString(rsPerson.Tables[0].Rows[0]["PSN_NAME"]);  
					string sFeePsnType = Convert.ToString(rsPerson.Tables[0].Rows[0]["FEEPSNTYPE"]);  
					sCorpSN = Convert.ToString(rsPerson.Tables[0].Rows[0]["CorpSN"]);  
					sPsnSN = Convert.ToString(rsPerson.Tables[0].Rows[0]["PsnSN"]);  
					txtName.Text = sName;  
					cboCorp.SelectedValue = sCorpSN;  
					cboSex.Text = Convert.ToString(rsPerson.Tables[0].Rows[0]["SEX"]);  
					System.Text.StringBuilder builder = new System.Text.StringBuilder();  
					//Hosp_1 Hosp_2 Hosp_3 Hosp_4 Hosp_5  
					for (int i = 1; i <= 5; i++)  
					{  
						string hosp = "hosp_" + i;  
						if (rsPerson.Tables[0].Rows[0][hosp] != System.DBNull.Value)  
						{  
							builder.Append("Or (Mi_Code = '").Append(Convert.ToString(rsPerson.Tables[0].Rows[0][hosp]).Replace("'", "''")).Append("')");  
						}  
					}  
					if (builder.Length > 0)  
					{  
						// Removing the first three characters strips the leading "Or ", giving
						// "(Mi_Code = 'A01')Or (Mi_Code = 'B''2')"; with no hospitals the filter
						// stays empty.
						builder.Remove(0, 3);  
					}  
					rsMyHospital = exchangeFacade.GetSpecialHospital(builder.ToString());  
					btnNew.Enabled = true;  
					btnDel.Enabled = true;  
					btnEdit.Enabled = true;  
					btnGenAppTab.Enabled = true;  
					btnNew.Focus();  
					// The exchange list is loaded only after the hospital list and the action
					// buttons are set.
					QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);  
					btnClear.Enabled = true;  
				}  
				else  
				{//未查询到人员信息，则允许用户填写完整的人员信息用于保存  
					waitWindow.Hide();  
					this.Cursor = Cursors.Default;  
					// No person row came back, so the existence check (with an upper-cased ID)
					// decides between offering new-person entry and reporting a bad number.
					bool isFlag = gssyexchangefacade.IsExistsPerson((txtIDCard.Text.Trim().ToUpper()),AppVersionInfo.App_info);  
					if (!isFlag)  
					{  
						if (MessageBox.Show(this, "此人不存在，是否需要填写完整的资料信息？", "提示",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)  
						{  
							// New-person mode: the person and bill fields open and saving is
							// allowed, while grid actions stay off because there are no records
							// yet.
							enableQuery(true);  
							enableDanju(true);  
							btnSave.Enabled = true;  
							ClearExchangeInfoData();  
							ChangeInputStatus(true);  
							ClearQueryData();  
							setTxtItem(tbpInput);  
							btnClear.Enabled = false;  
							btnDel.Enabled = false;  
							btnEdit.Enabled = false;  
							btnGenAppTab.Enabled = false;  
							btnQuery.Enabled = true;  
							btnSave.Enabled = true;  
							btnExit.Enabled = true;  
							btnNew.Enabled = false;  
							ControlCommon.ClearC1FlexGrid(grdExchangeInfo);  
							// With no known hospitals, the hospital list is loaded with an empty
							// filter.
							rsMyHospital = exchangeFacade.GetSpecialHospital("");  
						}  
						return;  
					}  
					// Reached when the person exists but the lookup returned no usable row.
					MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！",  
							"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
					ControlCommon.SelectAllText(txtIDCard);  
					return;  
				}  
			}  
			catch (Exception caught)  
			{  
				MessageBox.Show(this, caught.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);  
			}  
			finally  
			{  
				// Runs on every exit from the try, including the early returns, so the wait window
				// and cursor are always reset.
				waitWindow.Hide();  
				this.Cursor = Cursors.Default;  
			}  
		}  
  
		/// <summary>
		/// Switches the person fields that are editable only while a new person is being entered.
		/// </summary>
		private void enableQuery(bool flag)  
		{  
			cboSex.Enabled = flag;  
			cboCorp.Enabled = flag;  
			txtName.Enabled = flag;  
		}  
  
		#endregion  
  
		#region //查询并显示交易信息  
		/// <summary>  
		/// 查询并显示交易信息  
		/// </summary>  
		private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN)  
		{  
			// The grid is cut back to its header rows first, so an empty or failed query leaves no
			// stale rows.
			int CurrRow = grdExchangeInfo.Rows.Fixed;  
			grdExchangeInfo.Rows.Count = CurrRow;  
			sExchangeSN = "";  
			sApproveTableNo = "";  
			string strMsg = "";  
			try  
			{  
				//PsnMedType_Code=21 住院  
				DataSet rsExchangeInfo = gssyexchangefacade.GetExchangeInfo(psnSN, corpSN, cboMedicalType.SelectedValue.ToString(), ((int)Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.VALLENORTypeEnum.GS).ToString(), "");  
  
				if (!string.IsNullOrEmpty(strMsg))  
				{  
					MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);  
					return;  
				}  
				if (rsExchangeInfo != null && rsExchangeInfo.Tables.Count > 0 && rsExchangeInfo.Tables[0].Rows.Count > 0)  
				{  
					DataTable dtExInfo = rsExchangeInfo.Tables[0];  
					//为显示设置日期类型格式（日期类型默认显示时只有日期部分，无时间部分，这里统一转换为有时间类型）  
					this.grdExchangeInfo.SelChange -= new System.EventHandler(this.grdExchangeInfo_SelChange);  
					ControlCommon.FillGrid(grdExchangeInfo, dtExInfo);  
					for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)  
					{  
						this.grdExchangeInfo[i, "Fee_Date"] = DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "Fee_Date"]);  
						this.grdExchangeInfo[i, "Start_Date"] = DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "Start_Date"]);  
						this.grdExchangeInfo[i, "End_Date"] = DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "End_Date"]);  
						this.grdExchangeInfo[i, "FIRST_IN_DATE"] = DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "FIRST_IN_DATE"]);  
					}  
					//END为显示设置日期类型格式（日期类型默认显示时只有日期部分，无时间部分，这里统一转换为有时间类型）  
					this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);  
					//添加判断作用：客户端查询时间比较长，服务器找出来的交易可能已被别人结算过，.每次选择交易会把该交易的结算信息显示到界面  
					grdExchangeInfo_SelChange(null, null);  
					// Columns are resized after the dates are reformatted, so they fit the longer
					// date-time text.
					grdExchangeInfo.AutoSizeCols();  
				}  
				// If rows came back, the first data row is selected. Otherwise the input area is
				// enabled, cleared, then disabled again.
				if (grdExchangeInfo.Rows.Count > CurrRow)  
				{  
					this.grdExchangeInfo.Select(CurrRow, this.grdExchangeInfo.Cols.Fixed);  
				}  
				else  
				{//当住院交易删除后清除表单  
					enableDanju(true);  
					ChangeInputStatus(true);  
					ClearExchangeInfoData();  
					enableDanju(false);  
					ChangeInputStatus(false);  
				}  
				// The totals are recalculated from whatever is now in the grid, including an empty
				// grid.
				SetBillCountAndFeeAmntSumValues("notPerPay");//统计结算单数目和费用总额  
			}  
			catch (Exception caught)  
			{  
				MessageBox.Show(this, caught.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);  
			}  
			finally  
			{  
				// Runs even after an error, so the row and selection counts match the grid.
				SetGrdRecordNumText();  
			}  
		}  
		#endregion  
  
		#region //清除Exchange交易明细  
		/// <summary>  
		/// 清除Exchange交易明细  
		/// </summary>  
		private void ClearExchangeInfoData()  
		{  
			// Resets the bill fields to entry defaults, including a bill count of 1 and
			// local/other selection "1", with the other-cities type disabled.
			cboHospital.Text = "";  
			txtOccurDate.Value = null;  
			txtDanJuHao.Value = "";  
			txtBillCount.Value = 1;  
			cboLocalOrOtherCities.SelectedValue = "1";  
			cboOtherCitiesType.Text = "";  
			cboOtherCitiesType.Enabled = false;  
			txtOutHospName.Value = "";  
			cboSpecialType.Text = "";  
			txtGSCard.Text = "";  
			txtSCRYDate.Value = "";  
			txtRuYuanRiQi.Value = "";  
			txtChuYuanRiQi.Value = "";  
			cboInhClass.Text = "";  
			cboInhMode.Text = "";  
			cboInhType.Text = "";  
			cboOutMode.Text = "";  
			txtOutHospName.Text = "";  
			txtZhuYuanHao.Text = "";  
			txtDiagInfo.Text = "";  
			ControlCommon.ClearForm(tbpInput);  
		}  
		#endregion  
  
		#region//指定GroupBox的禁用或可用  
		/// <summary>  
		/// 指定GroupBox的禁用或可用  
		/// </summary>  
		/// <param name="flag">="true" 数据输入区开启; ="false" 数据输入区禁用; </param>  
		private void ChangeInputStatus(bool flag)  
		{  
			// flag both enables these controls and, inverted, sets tbpInput to read-only.
			cboHospital.Enabled = flag;  
			chkShowAllHosp.Enabled = flag;  
			txtOccurDate.Enabled = flag;  
			txtDanJuHao.Enabled = flag;  
			txtBillCount.Enabled = flag;  
			cboLocalOrOtherCities.Enabled = flag;  
			txtGSCard.Enabled = flag;  
			txtSCRYDate.Enabled = flag;  
			txtRuYuanRiQi.Enabled = flag;  
			txtChuYuanRiQi.Enabled = flag;  
			cboInhClass.Enabled = flag;  
			cboInhMode.Enabled = flag;  
			cboInhType.Enabled = flag;  
			cboOutMode.Enabled = flag;  
			txtOutHospName.Enabled = flag;  
			txtZhuYuanHao.Enabled = flag;  
			ControlCommon.SetReadOnly(tbpInput, !flag, true);  
  
			// When the local/other combo is enabled and has a selection, value "1" disables and
			// empties the other-cities type. Any other value enables it and defaults it to "1" if
			// nothing is chosen.
			if (cboLocalOrOtherCities.Enabled && cboLocalOrOtherCities.SelectedIndex > -1)  
			{  
				//确保只有在选省外的时候才有省外类别，否则清空  
				if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))  
				{  
					cboOtherCitiesType.Enabled = false;  
					ControlCommon.ClearCombo(cboOtherCitiesType);  
					cboOtherCitiesType.Text = "";  
				}  
				else  
				{  
					cboOtherCitiesType.Enabled = true;  
					if (cboOtherCitiesType.SelectedIndex == -1)  
					{  
						cboOtherCitiesType.SelectedValue = "1";  
					}  
				}  
			}  
		}  
		#endregion  
  
		#region //控件  
		/// <summary>
		/// Control fields used by the handlers above: txtIDCard drives the query, the eight fee
		/// editors feed CalcSumOfItems, and txtFeeSum and txtBillCountSum show the grid totals.
		/// </summary>
		private System.ComponentModel.IContainer components;  
		private System.Windows.Forms.ComboBox comboBox2;  
		private System.Windows.Forms.ComboBox comboBox1;  
		internal System.Windows.Forms.Label label1;  
		internal System.Windows.Forms.Label lbIdCard;  
		internal System.Windows.Forms.Label lbMedPsnType;  
		internal System.Windows.Forms.Label lbName;  
		internal System.Windows.Forms.Label lbCorpName;  
		internal System.Windows.Forms.Label lbSex;  
		private System.Windows.Forms.Label lblZYH;  
		private C1.Win.C1Input.C1TextBox txtZhuYuanHao;  
		private System.Windows.Forms.SplitContainer splitContainer1;  
		private System.Windows.Forms.GroupBox grpExchangeList;  
		/// <summary>
		/// Exchange list grid; the code reads its SN, SelectedColumn, Bill_Count and Fee_Amnt
		/// columns and reformats Fee_Date, Start_Date, End_Date and FIRST_IN_DATE.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;  
		private System.Windows.Forms.Panel panel3;  
		private System.Windows.Forms.CheckBox chkSelectedAll;  
		private C1.Win.C1Input.C1TextBox txtSelectedCount;  
		private C1.Win.C1Input.C1TextBox txtCountDetail;  
		private System.Windows.Forms.Label label35;  
		private System.Windows.Forms.Label label39;  
		private System.Windows.Forms.Label label36;  
		private System.Windows.Forms.Panel panel1;  
		private C1.Win.C1Input.C1NumericEdit txtFeeSum;  
		private System.Windows.Forms.Label lblFeeSum;  
		private C1.Win.C1Input.C1NumericEdit txtBillCountSum;  
		private System.Windows.Forms.Label lblBillCountSum;  
		private System.Windows.Forms.GroupBox grpBillInfo;  
		private System.Windows.Forms.Label lblInhMode;  
		private System.Windows.Forms.Label lblInhType;  
		private C1.Win.C1List.C1Combo cboInhMode;  
		private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;  
		private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;  
		private System.Windows.Forms.Label lblChuYuanDate;  
		private System.Windows.Forms.Label lblRuYuanDate;  
		private System.Windows.Forms.Label lblHospital;  
		private System.Windows.Forms.Label lblDanJuHao;  
		private System.Windows.Forms.Label lblOccurDate;  
		private C1.Win.C1Input.C1TextBox txtDanJuHao;  
		private C1.Win.C1List.C1Combo cboHospital;  
		private C1.Win.C1Input.C1DateEdit txtOccurDate;  
		private System.Windows.Forms.CheckBox chkShowAllHosp;  
		private System.Windows.Forms.GroupBox groupSearch;  
		private System.Windows.Forms.Button btnSave;  
		private System.Windows.Forms.Button btnQuery;  
		private System.Windows.Forms.Button btnEdit;  
		private System.Windows.Forms.Button btnNew;  
		private System.Windows.Forms.Button btnDel;  
		private System.Windows.Forms.Button btnClear;  
		private System.Windows.Forms.Button btnExit;  
		private System.Windows.Forms.Button btnGenAppTab;  
		private System.Windows.Forms.Panel pnlButtons;  
		private C1.Win.C1List.C1Combo cboSex;  
		private System.Windows.Forms.TextBox txtIDCard;  
		private C1.Win.C1List.C1Combo cboMedicalType;  
		internal System.Windows.Forms.Label lblMedicalType;  
		internal System.Windows.Forms.Label lblIdcard;  
		internal System.Windows.Forms.Label lblName;  
		private System.Windows.Forms.TextBox txtName;  
		internal System.Windows.Forms.Label lblCorp;  
		internal System.Windows.Forms.Label lblSex;  
		private C1.Win.C1List.C1Combo cboOutMode;  
		private System.Windows.Forms.Label lblOutMode;  
		private C1.Win.C1List.C1Combo cboInhClass;  
		private System.Windows.Forms.Label lblInhClass;  
		private C1.Win.C1Input.C1TextBox txtBillCount;  
		private System.Windows.Forms.Label lblBillCount;  
		private C1.Win.C1Input.C1TextBox txtOutHospName;  
		private System.Windows.Forms.Label lblOutHospName;  
		private C1.Win.C1List.C1Combo cboSpecialType;  
		private System.Windows.Forms.Label lblSpecialType;  
		private System.Windows.Forms.Label lblOtherCitiesType;  
		private C1.Win.C1List.C1Combo cboOtherCitiesType;  
		private System.Windows.Forms.Label lblLocalOrOtherCities;  
		private C1.Win.C1List.C1Combo cboLocalOrOtherCities;  
		private System.Windows.Forms.TabControl tabControl1;  
		private System.Windows.Forms.TabPage tbpInput;  
		private System.Windows.Forms.Label lblHeJi;  
		private C1.Win.C1Input.C1NumericEdit txtXiYaoFei;  
		private System.Windows.Forms.Label lblQiTa;  
		private C1.Win.C1Input.C1NumericEdit txtZhongChengYao;  
		private System.Windows.Forms.Label lblCaiLiaoFei;  
		private C1.Win.C1Input.C1NumericEdit txtJianChaFei;  
		private System.Windows.Forms.Label lblHuaYanFei;  
		private C1.Win.C1Input.C1NumericEdit txtZhiLiaoFei;  
		private System.Windows.Forms.Label lblZhiLiaoFei;  
		private C1.Win.C1Input.C1NumericEdit txtHuaYanFei;  
		private System.Windows.Forms.Label lblJianChaFei;  
		private C1.Win.C1Input.C1NumericEdit txtCaiLiaoFei;  
		private System.Windows.Forms.Label lblZhongChengYao;  
		private C1.Win.C1Input.C1NumericEdit txtQiTa;  
		private System.Windows.Forms.Label lblXiYaoFei;  
		private C1.Win.C1Input.C1NumericEdit txtSummary;  
		private C1.Win.C1Input.C1TextBox txtGSCard;  
		private System.Windows.Forms.Label lblNote;  
		private System.Windows.Forms.Label lblGSCard;  
		private C1.Win.C1List.C1Combo cboCorp;  
		private C1.Win.C1Input.C1TextBox txtDiagInfo;  
		private System.Windows.Forms.Label lblDiagInfo;  
		private C1.Win.C1List.C1Combo cboInhType;  
		private C1.Win.C1Input.C1DateEdit txtSCRYDate;  
		private System.Windows.Forms.Label lblSCRYDate;  
		private System.Windows.Forms.Label lblZhongCaoYao;  
		private C1.Win.C1Input.C1NumericEdit txtZhongCaoYao;  
		#endregion  
  
	}  
}  
