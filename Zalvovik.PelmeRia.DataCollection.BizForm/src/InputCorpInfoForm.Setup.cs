/*
 * Sets up the company registration entry form: on load it fetches a batch of lookup tables through
 * commonFacade, binds them to the drop-downs, then configures the form for the edition named by
 * AppVersionInfo.App_info. The PTDW edition uses ActualCorp, and every other edition uses
 * VirtualCorp, with ZJRC and the remaining editions differing only in filters and a few string
 * fields. Those string fields (strAgentType, strDealDeliverType, strPsnAcctManageStateOfCorp,
 * strFeePeriod) are form state shared by all the methods here. SetDefault clears the entries and
 * sets the same edition-dependent values again. The DataView fields must exist before
 * DictionaryBind runs, and DictionaryBind must run before the edition filters are set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using FormCommon = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
	public partial class InputCorpInfoForm : Form
	{
        #region 窗体加载
        /// <summary>
		/// 窗体加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InputCorpInfoForm_Load(object sender, System.EventArgs e)
		{
			//控制缺省日期
			DateEditMedical.Value=System.DateTime.Today;
			FormCommon.ImeConverter.SetIme(this);

			//初始dataview

			dVFeeArea = new DataView();
			// Every DataView is created here because DictionaryBind assigns each one's Table; if
			// any were skipped, that assignment would throw a NullReferenceException.
			dVCorpType=new DataView();
			dVEcoType=new DataView();
			dVTradeCode=new DataView();
			dVDelegateCorpType=new DataView();
			dVTranstype=new DataView();
			dVFeeBank=new DataView();
			dVPayBank=new DataView();
			dvCorpSpecial=new DataView();
			dvBelong=new DataView();
			dvCorpOffiFeeType=new DataView();
            dVDelegateCardType = new DataView();
			
			// Comma-separated table names passed to GetDictionaryExtension; DictionaryBind reads
			// tables from the result by these exact names, so a table it binds must be listed
			// here.
			string strDict =   "D_INCOLICENSETYPE,D_CORPTYPE,D_BELONG,D_ECOTYPE,D_TRADE,D_DELEGATECORPTYPE," +
								"D_TRADEPROPERTY,D_TRADECODE,D_DISTRICT,P_BANKNO,D_JOINWAY,D_HANGYEFEILV,"+
								"D_CORPSPECIAL,D_PAYPERIOD,D_SSORG_SIXIAN,D_FEETYPE,D_FEEAREA,D_PAYAREA,"+
								"D_TRANSPEASANTS,P_SSORG,D_CORPOFFIFLAG,D_OFFICORPTYPE,D_CORPOFFIFEETYPE,D_TC_ZJLX";
			// Any exception during binding or setup is shown in a message box and loading stops
			// there, so the form can stay open only partly configured.
			try
			{
				// The finally block restores the default cursor, even when binding fails.
				Cursor.Current	= Cursors.WaitCursor;
				DictionaryBind(strDict);
				//控制界面初始化表单控件域
				if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
				{
					// Assigning RowFilter replaces the earlier "code<>'80'" filter from
					// DictionaryBind rather than adding to it, so PTDW lists every company type
					// except codes 80 to 84.
					dVCorpType.RowFilter="CODE NOT IN('80','81','82','83','84')";
					ActualCorp();
					label42.Location=new Point(360,364);
					chboMedical.Text=chboMedical.Text+AppVersionInfo.SyNote;
					label42.Text="医疗保险"+AppVersionInfo.SyNote+"登记日期";
				}
				else if(AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
				{
					// ZJRC lists only company types 82 and 83.
					dVCorpType.RowFilter="CODE='82' OR CODE='83'";
					VirtualCorp();
					// VirtualCorp does not set strDealDeliverType, so this edition's value comes
					// only from here.
					strDealDeliverType = "";//补充关于单位户解绑的字段
				}
				else
				{
					// All other editions list only company types 81 and 84; strAgentType is set
					// after VirtualCorp, which leaves it unchanged.
					dVCorpType.RowFilter="CODE='81' OR CODE ='84'";
					VirtualCorp();
					strAgentType="3";
					strDealDeliverType="10";//补充关于单位户解绑的字段
				}

				// Only PTDW can edit the cross-level flag; every other edition has it fixed at
				// "0".
				if(!AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
				{
					cboOffiFlag.SelectedValue = "0";
					cboOffiFlag.Enabled = false;
				}
	
				btnPrint.Enabled=false;
				btnSave.Enabled = true;
				// Setting Parent to null removes the tab page from its tab control, which hides it
				// for every edition.
				tabPageSheetRegSixian.Parent=null;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor.Current	= Cursors.Default;
			}
		}
		
		//实缴单位控制
		private void ActualCorp()
		{
			// Excludes delegate company type 3, which is the opposite of VirtualCorp's filter,
			// which keeps only type 3.
			dVDelegateCorpType.RowFilter="CODE <>'3'";
			strFeePeriod="1";
			dvCorpSpecial.RowFilter="CODE = '3'";
			// The balance cycle is locked at "1" in both unit modes.
			cboBalanceCyc.Enabled=false;
			cboBalanceCyc.SelectedValue="1";
			strPsnAcctManageStateOfCorp="2";
			cboEcoType.Enabled = true;
			cboEcoType.BackColor=CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
			// Both strings are cleared, so a PTDW form keeps no agent type or deliver type from an
			// earlier mode.
			strAgentType="";
			strDealDeliverType="";
			//代征企业类 ，允许单位批量变更
			FormCommon.ControlCommon.ClearCombo(cboTranstype);
			cboTranstype.Enabled = true;
			cboTranstype.BackColor=CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
			//取消约定缴费日期
			txtConfDate.Enabled=true;
			// DBNull.Value empties the agreed payment date while the field stays editable.
			txtConfDate.Value=DBNull.Value;
			txtConfDate.BackColor=CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
			// Fee type "2" is also the default chosen in DictionaryBind and SetDefault.
			cboFeeType.SelectedValue = "2";
			cboPayArea.Enabled = false;
			cboPayArea.BackColor=CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
		}
		//虚拟单位控制
		private void VirtualCorp()
		{
			dVDelegateCorpType.RowFilter="CODE ='3'";
			strFeePeriod="";
			// The special ID is cleared and then disabled, so a virtual unit can't keep one.
			FormCommon.ControlCommon.ClearCombo(cboSpecialID);
			cboSpecialID.Enabled=false;
			cboBalanceCyc.Enabled=false;
			cboBalanceCyc.SelectedValue="1";
			strPsnAcctManageStateOfCorp="";
			// Economic type is forced to code "999" and locked, which also sets this default for
			// SetDefault's non-PTDW branches.
			cboEcoType.SelectedValue="999";
			cboEcoType.Enabled = false;
			cboEcoType.BackColor=CommandInfo.FIELD_BACK_COLOR_TOOLTIP;
			//虚拟单位 不允许单位批量变更
			FormCommon.ControlCommon.ClearCombo(cboTranstype);
			cboTranstype.Enabled = false;
			cboTranstype.BackColor=CommandInfo.FIELD_BACK_COLOR_TOOLTIP;
			//取消约定缴费日期
			txtConfDate.Value=DBNull.Value;
			txtConfDate.Enabled=false;
			txtConfDate.BackColor=System.Drawing.SystemColors.Info;
			// Endowment, unemployment and medical are ticked and the fourth box is unticked; all
			// four are then disabled so the choice can't change.
			chboEndowment.Checked=true;
			chboUnemployment.Checked=true;
			chboMedical.Checked=true;
			chboCompo.Checked=false;
			//养老、失业、医疗、工伤险控制不可点状态
			chboEndowment.Enabled=false;
			chboUnemployment.Enabled=false;
			chboMedical.Enabled=false;
			chboCompo.Enabled=false;
			cboFeeType.SelectedValue = "2";
			cboFeeType.Enabled= false;
			cboPayArea.Enabled = false;
			cboPayArea.BackColor=CommandInfo.FIELD_BACK_COLOR_TOOLTIP;

			//虚拟单位---上级机构信息界面设置不可用
			txtSuperiorSSN.Text="";
			txtSuperiorSSN.Enabled = false;
			txtSuperiorSSN.BackColor = System.Drawing.SystemColors.Info;

		}

		
		//绑定字典
		private void DictionaryBind(string TableNames)
		{
			// A single facade call returns every requested table in one DataSet; each binding
			// below indexes it by table name.
			DataSet ds=commonFacade.GetDictionaryExtension(TableNames);
		
			//证件类型
			cboIncoLicenseType.DataSource=ds.Tables["D_INCOLICENSETYPE"];
			cboIncoLicenseType.DisplayMember="NAME";
			cboIncoLicenseType.ValueMember="CODE";
			// Hides the first display column of the drop-down list; the same step follows most
			// bindings below.
			cboIncoLicenseType.Splits[0].DisplayColumns[0].Visible=false;
			//单位类别
			dVCorpType.Table=ds.Tables["D_CORPTYPE"];
			// Default filter, which the edition branch in the Load handler always overwrites.
			dVCorpType.RowFilter = "code<>'80'";
			cboCorpType.DataSource=dVCorpType;
			cboCorpType.DisplayMember="NAME";
			cboCorpType.ValueMember="CODE";
			cboCorpType.Splits[0].DisplayColumns[0].Visible=false;
			//单位隶属关系
			dvBelong.Table=ds.Tables["D_BELONG"];
			cboBelong.DataSource=dvBelong;
			cboBelong.DisplayMember="NAME";
			cboBelong.ValueMember="CODE";
			cboBelong.Splits[0].DisplayColumns[0].Visible=false;

			//产权关系
			dVEcoType.Table=ds.Tables["D_ECOTYPE"];
			cboEcoType.DataSource=dVEcoType;
			cboEcoType.DisplayMember="NAME";
			cboEcoType.ValueMember="CODE";
			cboEcoType.Splits[0].DisplayColumns[0].Visible=false;

			//行业
			cboTrade.DataSource=ds.Tables["D_TRADE"];
			cboTrade.DisplayMember="NAME";
			cboTrade.ValueMember="CODE";
			cboTrade.Splits[0].DisplayColumns[0].Visible=false;

			//委托单位类型
			dVDelegateCorpType.Table=ds.Tables["D_DELEGATECORPTYPE"];
			cboDelegateCorpType.DataSource=dVDelegateCorpType;
			cboDelegateCorpType.DisplayMember="NAME";
			cboDelegateCorpType.ValueMember="CODE";
			cboDelegateCorpType.Splits[0].DisplayColumns[0].Visible=false;

            //变更为委托单位类型新增的需要变更的证件类型
            dVDelegateCardType.Table = ds.Tables["D_TC_ZJLX"];
            cboDelegateCardType.DataSource = dVDelegateCardType;
            cboDelegateCardType.DisplayMember = "NAME";
            cboDelegateCardType.ValueMember = "CODE";
            cboDelegateCardType.Splits[0].DisplayColumns[0].Visible = false;
            // The filter is set after binding, and only card types 1, 5, 6, 99 and 98 stay
            // selectable.
            dVDelegateCardType.RowFilter = "CODE IN ('1','5','6','99','98')";

			//经济性质
			cboTradeProperty.DataSource=ds.Tables["D_TRADEPROPERTY"];
			cboTradeProperty.DisplayMember="NAME";
			cboTradeProperty.ValueMember="CODE";
			cboTradeProperty.Splits[0].DisplayColumns[0].Visible=false;

			//行业编码
			dVTradeCode.Table=ds.Tables["D_TRADECODE"];
			cboTradeCode.DataSource=dVTradeCode;
			cboTradeCode.DisplayMember="NAME";
			cboTradeCode.ValueMember="CODE";
			cboTradeCode.Splits[0].DisplayColumns[0].Visible=false;
			//单位所在地区
			cboDistrict.DataSource=ds.Tables["D_DISTRICT"];
			cboDistrict.DisplayMember="NAME";
			cboDistrict.ValueMember="CODE";
			cboDistrict.Splits[0].DisplayColumns[0].Visible=false;
			//单位划帐银行
			dVFeeBank.Table=ds.Tables["P_BANKNO"];
			cboFeeBank.DataSource=dVFeeBank;
			cboFeeBank.DisplayMember="NAME";
			cboFeeBank.ValueMember="CODE";
			//单位支付银行
			dVPayBank.Table=ds.Tables["P_BANKNO"];
			cboPayBank.DataSource=dVPayBank;
			cboPayBank.DisplayMember="NAME";
			cboPayBank.ValueMember="CODE";

			//缴费类型
			cboFeeType.DataSource=ds.Tables["D_FEETYPE"];
			cboFeeType.DisplayMember="NAME";
			cboFeeType.ValueMember="CODE";
			cboFeeType.Splits[0].DisplayColumns[0].Visible=false;
			// The value is set after DataSource and ValueMember so that "2" is matched against the
			// bound CODE column.
			cboFeeType.SelectedValue = "2";
			//征收区
			dVFeeArea.Table = ds.Tables["D_FEEAREA"];
			// Collection area 2320 is never offered.
			dVFeeArea.RowFilter="CODE <> '2320'";
			cboFeeArea.DataSource=dVFeeArea;
			cboFeeArea.DisplayMember="NAME";
			cboFeeArea.ValueMember="CODE";
			cboFeeArea.Splits[0].DisplayColumns[0].Visible=false;
			//实际缴费地区
			cboPayArea.DataSource=ds.Tables["D_PAYAREA"];
			cboPayArea.DisplayMember="NAME";
			cboPayArea.ValueMember="CODE";
			cboPayArea.Splits[0].DisplayColumns[0].Visible=false;
			//单位批量变更类型
			dVTranstype.Table=ds.Tables["D_TRANSPEASANTS"];
			// Batch change type 3 is excluded; the unit-mode methods then clear this combo.
			dVTranstype.RowFilter="CODE <>'3'";
			cboTranstype.DataSource=dVTranstype;
			cboTranstype.DisplayMember="NAME";
			cboTranstype.ValueMember="CODE";
			cboTranstype.Splits[0].DisplayColumns[0].Visible=false;

			//上级机构
			cboSSRegOrg.DataSource=ds.Tables["P_SSORG"];
			cboSSRegOrg.DisplayMember="NAME";
			cboSSRegOrg.ValueMember="CODE";
			cboSSRegOrg.Splits[0].DisplayColumns[0].Visible=false;
		

			//跨级标志
			cboOffiFlag.DataSource=ds.Tables["D_CORPOFFIFLAG"];
			cboOffiFlag.DisplayMember="NAME";
			cboOffiFlag.ValueMember="CODE";
			cboOffiFlag.Splits[0].DisplayColumns[0].Visible=false;
			// "0" is the default cross-level flag, and Load locks it for editions other than PTDW.
			cboOffiFlag.SelectedValue = "0";
			//归属机构类型
			cboOffiCorpType.DataSource=ds.Tables["D_OFFICORPTYPE"];
			cboOffiCorpType.DisplayMember="NAME";
			cboOffiCorpType.ValueMember="CODE";
			cboOffiCorpType.Splits[0].DisplayColumns[0].Visible=false;
			//归属机构缴费类型
			dvCorpOffiFeeType.Table=ds.Tables["D_CORPOFFIFEETYPE"];
			cboOffiCorpFeeType.DataSource=dvCorpOffiFeeType;
			cboOffiCorpFeeType.DisplayMember="NAME";
			cboOffiCorpFeeType.ValueMember="CODE";
			cboOffiCorpFeeType.Splits[0].DisplayColumns[0].Visible=false;
			// Only fee type code 2 is offered for the affiliated organisation.
			dvCorpOffiFeeType.RowFilter="CODE IN ('2')";
		}
		
		//缺省值设置
		private void SetDefault()
		{
			// Resets the entries without changing enabled states, so the locks set by ActualCorp
			// or VirtualCorp stay in place.
			cboOffiFlag.SelectedValue="0";
			//归属机构类型
			FormCommon.ControlCommon.ClearCombo(cboOffiCorpType);
			//归属机构缴费类型
			FormCommon.ControlCommon.ClearCombo(cboOffiCorpFeeType);

			// Numeric entries are cleared with null, while date entries below use DBNull.Value.
			txtActualNum.Value=null;
			txtApproveNum.Value=null;
			txtCaizhengNum.Value=null;
			txtCorpFeeNum.Value=null;
			txtRetireNum.Value=null;
			txtZaizhiNum.Value=null;


			txtSSN.Text="";
			txtOrgCode.Text="";
			txtCorpName.Text="";
			txtCorpTel.Text="";
			txtAddress.Text="";
			txtZip.Text="";

			txtShortName.Text="";
			txtFax.Text="";
			txtURL.Text="";
			txtEmail.Text="";

			FormCommon.ControlCommon.ClearCombo(cboIncoLicenseType);
			txtIncoLicenseNo.Text="";
			txtIncoLicenceDate.Value=DBNull.Value;
			txtIncoLicenseUsefulLife.Text="";
			txtIncoRegAddr.Text="";

			txtApproveCorp.Text="";
			txtApproveDate.Value=DBNull.Value;
			txtApproveFileNo.Text="";

			txtDelegateName.Text="";
			txtDelegateIDNo.Text="";
			txtDelegateTel.Text="";
            FormCommon.ControlCommon.ClearCombo(cboDelegateCardType);

			txtFeeManager.Text="";
			txtFeeManagerDept.Text="";
			txtFeeManagerTel.Text="";

			FormCommon.ControlCommon.ClearCombo(cboCorpType);
			FormCommon.ControlCommon.ClearCombo(cboBelong);
			FormCommon.ControlCommon.ClearCombo(cboTrade);
			FormCommon.ControlCommon.ClearCombo(cboDelegateCorpType);
			FormCommon.ControlCommon.ClearCombo(cboTradeProperty);
			FormCommon.ControlCommon.ClearCombo(cboTradeCode);
			FormCommon.ControlCommon.ClearCombo(cboDistrict);
			txtSuperiorSSN.Text="";
			txtSuperiorOrgCode.Text="";
			txtSuperiorCorpName.Text="";
			txtSuperior.Text="";
			FormCommon.ControlCommon.ClearCombo(cboFeeBank);
			txtFeeBank.Text="";
			txtFeeBankAccName.Text="";
			txtFeeBankAccount.Text="";
			FormCommon.ControlCommon.ClearCombo(cboPayBank);
			txtPayBank.Text="";
			txtPayBankAccName.Text="";
			txtPayBankAccount.Text="";
			//五险登记日期
			DateEditEndowment.Value=DBNull.Value;
			DateEditUnemployment.Value=DBNull.Value;
			DateEditCompo.Value=DBNull.Value;
			DateEditBearing.Value=DBNull.Value;
			// The medical date is emptied here, although Load set it to today.
			DateEditMedical.Value=DBNull.Value;
			//缴费经办人（上级）
			txtPayManager.Text="";
			txtPayManagerDept.Text="";
			txtPayManagerTel.Text="";
			
			FormCommon.ControlCommon.ClearCombo(cboJoinWay);
			FormCommon.ControlCommon.ClearCombo(cboTradeRate);
			FormCommon.ControlCommon.ClearCombo(cboSpecialID);
			FormCommon.ControlCommon.ClearCombo(cboFeeBelongDept);
			DateEditConsStart.Value=DBNull.Value;
			DateEditConsEnd.Value=DBNull.Value;
			DateEditMaintStart.Value=DBNull.Value;
			DateEditMaintEnd.Value=DBNull.Value;
			DateEditFinish.Value=DBNull.Value;
			DateEditDelay.Value=DBNull.Value;
			cboFeeType.SelectedValue="2";
			FormCommon.ControlCommon.ClearCombo(cboFeeArea);
			FormCommon.ControlCommon.ClearCombo(cboPayArea);

			FormCommon.ControlCommon.ClearCombo(cboTranstype);
			txtConfDate.Value=DBNull.Value;

			FormCommon.ControlCommon.ClearCombo(cboSSRegOrg);
			txtLicenceDate.Value=DBNull.Value;

			// Both values are set the same way for every edition.
			strZgccorp="0";
			strFeeMethod="1";

			// The edition defaults repeat the choices made at load.
			if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
			{
				// In PTDW all four insurance boxes end up unticked; ActualCorp leaves them
				// unchanged at load.
				cboBalanceCyc.SelectedValue="1";
				//产权关系
				FormCommon.ControlCommon.ClearCombo(cboEcoType);
				strPsnAcctManageStateOfCorp="2";
				//五险登记
				chboEndowment.Checked=false;
				chboUnemployment.Checked=false;
				chboCompo.Checked=false;
				chboMedical.Checked=false;
			}
			else if(AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
			{
				// This branch does not touch strAgentType, so it keeps its current value.
				cboEcoType.SelectedValue="999";
				cboBalanceCyc.SelectedValue="1";
				strPsnAcctManageStateOfCorp="";//缺省不启用
				//代征工商附加单位
				strDealDeliverType="";
				//五险登记
				chboEndowment.Checked=true;
				chboUnemployment.Checked=true;
				chboMedical.Checked=true;
				chboCompo.Checked=false;
			}
			else
			{
				// Same as the ZJRC branch except that strAgentType is "3" and strDealDeliverType
				// is "10", matching the final branch at load.
				cboEcoType.SelectedValue="999";
				cboBalanceCyc.SelectedValue="1";
				strAgentType="3";
				strPsnAcctManageStateOfCorp="";
				//广电附加单位
				strDealDeliverType="10";
				//五险登记
				chboEndowment.Checked=true;
				chboUnemployment.Checked=true;
				chboMedical.Checked=true;
				chboCompo.Checked=false;
			}

		}

		
		#endregion
	}
}
