/*
 * Runs a form for entering, listing, editing and deleting one person's work-injury outpatient fee
 * transactions, and for turning them into hand-made approval tables. btnQuery_Click finds the
 * person by ID number and stores sCorpSN and sPsnSN. It loads that person's hospitals into
 * rsMyHospital, then QueryAndDisplayExchangeInfo fills the grid. Selecting a row
 * (grdExchangeInfo_SelChange) loads that row and its fee detail rows into the read-only entry
 * controls. New and Edit switch into entry mode, and btnSave_Click checks every field and sends
 * one transaction built from the fee boxes. Fee boxes are matched to detail rows by the item code
 * held in each box's Tag, and an empty sExchangeSN marks a transaction not yet stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
	/// <summary>
	/// 门诊/住院结算交易信息录入、查询、修改、删除
	/// </summary>
	public partial class GSDiagExchangeInfoInputForm : Form
	{
		#region variable define
		/// <summary>
		/// Supplies the hospital lists (appointed, out-of-area, and a filtered list for one
		/// person); person, transaction, dictionary and approval calls go through
		/// gssyexchangefacade below.
		/// </summary>
		private ExchangeFacade exchangeFacade = new ExchangeFacade();
		private VALLENORExchangeFacade gssyexchangefacade = new VALLENORExchangeFacade();
		/// <summary>
		/// Written only by CalcSumOfItems and read right after it in btnSave_Click, where it must
		/// equal the total the user typed.
		/// </summary>
		private decimal summary = 0;
		/// <summary>
		/// Copy of the out-of-area hospital table made in Load; cboHospital_SelectedValueChanged
		/// looks up the chosen MI_CODE here to decide whether the area flag is "1" or "2".
		/// </summary>
		private DataView dvOutHospital = new DataView();
        /// <summary>
        /// The MedicalType setter accepts only "11", so this value is what the queries, the save
        /// and the approval-table calls all receive.
        /// </summary>
        private string medicalType = "11";//默认门诊工伤标识
        /// <summary>
        /// Bound to cboHospital when chkShowAllHosp is checked; Load fills it with the available
        /// appointed hospitals for a local form, otherwise with the out-of-area list.
        /// </summary>
        private DataSet rsAllHospital;
        /// <summary>
        /// Bound when chkShowAllHosp is unchecked; btnQuery_Click builds it from the person's
        /// hosp_1..hosp_5 columns, or uses the out-of-area list when the form is not local.
        /// </summary>
        private DataSet rsMyHospital;
        private WaitWindowClass waitWindow = new WaitWindowClass();
		/// <summary>
		/// Switched in parallel with the New and Edit buttons; the branch each button takes is
		/// decided by its Tag, not by this value.
		/// </summary>
		private enum enumOpStatus
		{
			opNone = 0,
			opAddNew,
			opEdit,
			opDelete
		}
		private enumOpStatus opStatus = enumOpStatus.opNone;

		/// <summary>
		/// Identify the queried person and unit. An empty sPsnSN makes btnSave_Click create a
		/// person record before saving the transaction.
		/// </summary>
		private string sCorpSN = "";
		private string sPsnSN = "";
        /// <summary>
        /// SN of the grid row on show. Empty means the next save is a new transaction; it is also
        /// passed with the document number to the duplicate check.
        /// </summary>
        private string sExchangeSN = "";
        private string sApproveTableNo = "";
        private string sExpBatchNo = "";
        private string sBelongCorpSSN = "";
        private string sBelongCorpName = "";

        /// <summary>
        /// First hospital chosen when New was pressed; later New clicks select it again, and it
        /// stays set for the life of the form.
        /// </summary>
        private string sPrevHospital = "";
        /// <summary>
        /// Snapshot taken when Edit is pressed and written back to the controls when that edit is
        /// cancelled.
        /// </summary>
        private string sOldHospital = "";
        private string sOldOccurDate = "";
        private string sOldDanJuHao = "";
        private string sOldMenZhenHao = "";
        private string sOldAreaFlag = "";
        private string sOldOtherCityType = "";
		private string sOldSum = "0";
        private string sOldOutHospName = "";
        private string sOldGSCard = "";
        private string sOldSp_ID = "";

        /// <summary>
        /// Set through LocalOrOther; compared with the BB enum value as a string to pick hospital
        /// lists, and passed to the transaction and approval queries.
        /// </summary>
        private string localOrOther;//本埠或外埠

        private string sIdCard = string.Empty;
		#endregion
        #region 接收参数
        /// <summary>
        /// 就医类别
        /// </summary>
        public string MedicalType
        {
            get
            {
                return this.medicalType;
            }
            set
            {
                this.medicalType = value;
                // Only "11" is accepted; any other value throws, so a caller can only open this
                // form for that one medical type.
                switch (this.medicalType)
                {
                    case "11":
                        this.Text = "工伤门急诊费用录入"; 
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("参数值MedicalType超出范围");
                }
            }
        }

        public string LocalOrOther
        {
            get
            {
                return this.localOrOther;
            }
            set
            {
                this.localOrOther = value;
                // Both sides are strings, so the caller must pass the enum's integer as text (the
                // BB or WB value) and not the enum name; anything else throws.
                if (LocalOrOther.Equals(((int)LOCAL_OR_OTHER_CITIES_Enums.BB).ToString()))
                {
                    this.Text = "工伤门急诊费用录入(本埠)";
                }
                else if (LocalOrOther.Equals(((int)LOCAL_OR_OTHER_CITIES_Enums.WB).ToString()))
                {
                    this.Text = "工伤门急诊费用录入(外埠)";
                }
                else
                {
                    throw new ArgumentOutOfRangeException("参数值MedicalType超出范围");
                } 
            }
        }
        /// <summary>
        /// Write-only. A non-blank value runs the query at once, so LocalOrOther should be set
        /// first, because btnQuery_Click picks the hospital list from localOrOther. Load then keeps
        /// the grid and selects its first row.
        /// </summary>
        public string SIdCard
        {
            set 
            {
                this.sIdCard = value;
                this.txtIDCard.Text = sIdCard;
                if (!string.IsNullOrEmpty(sIdCard.Trim()))
                {
                    btnQuery_Click(null, null);
                }
            }
        }
		#endregion
		#region 构造函数
        public GSDiagExchangeInfoInputForm()
		{
			// Creates the controls and wires the event handlers declared in the designer part.
			InitializeComponent();
			
		}
		#endregion
		#region "custom function define"
		/// <summary>
		/// set control's text(value) empty after NumericEdit control parent become container
		/// </summary>
		/// <param name="container">Parent control</param>
		private void setTxtItem(System.Windows.Forms.Control container)
		{
			// Walks the control tree depth first: every numeric edit is set to 0, and any other
			// control is searched for numeric edits of its own. This reaches the fee boxes inside
			// pnlFeiYong and pnlHeJi, so the total box is zeroed too.
			foreach (System.Windows.Forms.Control ctrl in container.Controls)
			{
				if (ctrl is C1.Win.C1Input.C1NumericEdit)
				{
					C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
					txt.Value = 0;
				}
                else
                {
                    setTxtItem(ctrl);
                }
			}
		}
		/// <summary>
		/// Fill exchange detail infomation use NumericEdit control's tag and text,
        /// The tag which corrspond with NumericEdit means item code
		/// </summary>
		/// <param name="exchangInfo">exchange infomation (it contains exchange detail infomation)</param>
		/// <param name="container">Parent of the NumericEdit control</param>
		private void FillExchangeDetailInfo(ref VALLENORExchangeInfo exchangInfo, System.Windows.Forms.Control container)
		{
			
			// Recurses like setTxtItem, but skips the total box and any box whose name starts with
			// txtItemCount. Each box holding a value above zero adds one detail row with Item set
			// from its Tag, Sum set from its value and COUNT 1; boxes at zero or null add nothing.
			foreach (Control ctrl in container.Controls)
			{
				if (ctrl is C1.Win.C1Input.C1NumericEdit)
				{
					C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
					if (!txt.Name.Equals("txtSummary") && (!txt.Name.StartsWith("txtItemCount")))
					{
						string strSum = txt.Value.ToString();
						if (!txt.ValueIsDbNull && System.Convert.ToDecimal(txt.Value) > 0)
						{
							ExchangeDetailInfo exchangeDetailInfo = new ExchangeDetailInfo();
							// Every detail row carries the transaction's SN, which is empty for a
							// new transaction.
							exchangeDetailInfo.SN = sExchangeSN;
                            exchangeDetailInfo.Item = System.Convert.ToString(txt.Tag);
							exchangeDetailInfo.Sum = System.Convert.ToString(txt.Value);
							exchangeDetailInfo.COUNT = 1;
							exchangInfo.ExchangeDetailInfoList.Add(exchangeDetailInfo);
						}
					}
				}
                else
                {
                    FillExchangeDetailInfo(ref exchangInfo, ctrl);
                }
			}

		}
		/// <summary>
		/// Calculate all of item's total.(calc summary whether equal to total which input first!)
		/// </summary>
		private void CalcSumOfItems()
		{
			try
			{
				// If a conversion throws, the error is logged and summary stays 0. The save then
				// reports a mismatch, because the typed total has already been checked to be above
				// zero.
				summary = 0;
				// Adds the eight fee boxes. For example, 80.00 Western medicine + 20.50 treatment
				// with the rest empty gives 100.50, and the typed total must be exactly 100.50.
				summary = DataConvert.ConvertObjectToDecimalDefaultZero(txtXiYaoFei.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongChengYao.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtJianChaFei.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtZhiLiaoFei.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtHuaYanFei.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtCaiLiaoFei.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongCaoYao.Value) +
						  DataConvert.ConvertObjectToDecimalDefaultZero(txtQiTa.Value) ;
			}
			catch (Exception err)
			{
                ExceptionManager.OutPutLog(err);	
			}
		}
		/// <summary>
		/// Check invalid gs medci whether exist.
		/// </summary>
		/// <param name="GS_ID">input string</param>
		/// <returns>true:exist,false：not exist</returns>
		private bool repeatGSID(string GS_ID)
		{
			// Returns true when any non-empty comma-separated ID appears twice. "A1,B2,A1" is
			// true, and "A1,,B2" is false because empty pieces are skipped. Pieces are not
			// trimmed, so "A1, A1" counts " A1" as a different ID.
			bool blnRepeat = false;
			if (!string.IsNullOrEmpty(GS_ID))
			{
				string[] strSplit = GS_ID.Split(',');
				string strTemp = string.Empty;  //Save gs valid ids
				for (int i = 0; i < strSplit.Length; i++)
				{
					if (!string.IsNullOrEmpty(strSplit[i]))
					{
						// Wrapping both sides in commas makes only whole IDs match. After "A12",
						// checking "A1" searches ",A12," for ",A1,", finds nothing, and so is not
						// counted as a repeat.
						if (("," + strTemp + ",").IndexOf("," + strSplit[i] + ",") != -1)
						{
							blnRepeat = true;
							break;
						}
						else
						{
							// Adds the ID to the seen list, with a comma only from the second
							// entry on.
							strTemp = strTemp + (string.IsNullOrEmpty(strTemp) ? "" : ",") + strSplit[i];
						}
					}
				}
			}
			return blnRepeat;
		}
		#endregion
		#region " button event handling routines"
		/// <summary>
		/// Save new item or edit item information
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnSave_Click(object sender, EventArgs e)
		{
            // Filled by VerifyIdCardNo; errMessage is the text shown to the user.
            string errNumber = string.Empty;
            string errMessage = string.Empty;
			// An empty sPsnSN is reached only after the "person does not exist, enter details"
			// path, where name, sex and unit are editable. The ID and person fields are checked,
			// and the person is created before the transaction checks run.
			if (sPsnSN.Length == 0)
			{
				//verify inputing
				if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
				{
					MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(txtIDCard);
					return;
				}
				else
				{
					// Only 18-character numbers get this far; IDs that IsForeignIdCard accepts
					// skip the checksum check below.
					if (txtIDCard.Text.Trim().Length != 18)
					{
						MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						ControlCommon.SelectAllText(txtIDCard);
						return;
					}
					if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
					{
                        if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out errNumber, out errMessage))
						{
                            MessageBox.Show(this, errMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							ControlCommon.SelectAllText(txtIDCard);
							return;
						}
					}
				}
				// A result of 1 from StringLengthVerify means longer than the limit of 20; the
				// message gives this as 10 Chinese characters.
				if (string.IsNullOrEmpty(txtName.Text.ToString().Trim()) || DataVerify.StringLengthVerify(txtName.Text.Trim(), 20) == 1)
				{
					MessageBox.Show(this, "人员姓名必填，并且不能大于10个汉字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(txtName);
					return;
				}
                // A result of 1 means the name contains the single quote passed as the character
                // to reject.
                if (DataVerify.SpecialCharVerify(txtName.Text.Trim(), "'", "") == 1)
                {
                    MessageBox.Show(this, "人员姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtName);
                    return;
                }
				if (cboSex.SelectedIndex < 0)
				{
					MessageBox.Show(this, "请选择人员性别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(cboSex);
					return;
				}
				if (cboCorp.SelectedIndex < 0)
				{
					MessageBox.Show(this, "请选择人员所在单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(cboCorp);
					return;
				}
				if (cboMedicalType.SelectedIndex < 0)
				{
					MessageBox.Show(this, "请选择就医类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(cboMedicalType);
					return;
				}

				// Builds a one-row person table; InputSamplePsnInfo returns the new person's SN,
				// and an empty result counts as failure.
				PsnNotinInfo psnInfo = new PsnNotinInfo();
				sPsnSN = "";
				psnInfo.setNewRow();
				psnInfo.setIDCARDT(txtIDCard.Text.Trim().ToUpper());
				psnInfo.setPSNSN(sPsnSN);
				psnInfo.setDECLARE_CORP(cboCorp.SelectedValue.ToString());
				psnInfo.setNAME(txtName.Text.Trim());
				psnInfo.setSex(cboSex.SelectedValue.ToString());
				psnInfo.addNewRow();
                sPsnSN = gssyexchangefacade.InputSamplePsnInfo(psnInfo.getDataTable());

				if (sPsnSN.Length == 0)
				{
					MessageBox.Show(this, "操作失败！", "提示", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				}
				else
				{
					// Once the person exists, the name, sex and unit controls are locked and the
					// unit becomes the transaction's declaring unit.
					enableQuery(false);
					sCorpSN = cboCorp.SelectedValue.ToString();
				}
			}
			#region verify before submit
			// Area rules: "2" needs a chosen appointed hospital and also a non-appointed hospital
			// name (checked at 1745). "1" needs exactly one of the two, so both empty or both
			// filled are rejected.
			if (Convert.ToString(cboLocalOrOtherCities.SelectedValue).Equals("2"))
			{
				if (cboHospital.SelectedIndex < 0)
				{
					MessageBox.Show(this, "请选择定点医疗机构！", "提示",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					cboHospital.Focus();
					return;
				}
			}
			if (Convert.ToString(cboLocalOrOtherCities.SelectedValue).Equals("1"))
			{
				//本外埠选择本埠时，定点医疗机构和非定点医疗机构二者必填其一！
				if ((cboHospital.SelectedIndex < 0 && string.IsNullOrEmpty(txtOutHospName.Text.Trim())) ||
					(cboHospital.SelectedIndex != -1 && !string.IsNullOrEmpty(txtOutHospName.Text.Trim())))
				{
					MessageBox.Show(this, "本外埠选择本埠时，非定点医疗机构和定点医疗机构二者必输入其一！",
									"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					cboHospital.Focus();
					return;
				}
			}

			if (Convert.ToString(cboLocalOrOtherCities.SelectedValue).Equals("2"))
			{
				if (string.IsNullOrEmpty(txtOutHospName.Text.Trim()))
				{
					MessageBox.Show(this, "本外埠选择外埠时，非定点医疗机构必填！", "提示",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtOutHospName.Focus();
					return;
				}
			}
			// The limit of 100 is given in the message as 50 Chinese characters.
			if (!string.IsNullOrEmpty(txtOutHospName.Text.Trim()))
			{
				if (DataVerify.StringLengthVerify(txtOutHospName.Text.Trim(), 100) == 1)
				{
					MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					txtOutHospName.Focus();
					return;
				}
			}

			string GS_ID = this.txtGSCard.Text.Trim();
			if (string.IsNullOrEmpty(GS_ID))
			{
				MessageBox.Show(this, "工伤证号为必填项！", "提示", MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				txtGSCard.Focus();
				return;
			}

			// 210 allows ten IDs of 20 characters plus their commas, the same as txtGSCard's
			// MaxLength.
			if (DataVerify.StringLengthVerify(GS_ID, (20 * 10) + 10) == 1)  //最大长度, 10个工伤证号＋逗号
			{
				MessageBox.Show(this, "工伤证号不能超过10个且工伤证号不能超长！", "提示", MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				txtGSCard.Focus();
				return;
			}
			if (repeatGSID(txtGSCard.Text.Trim()))
			{
				MessageBox.Show(this, "工伤证号中有重复！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtGSCard.Focus();
				return;
			}
			// The date box uses the yyyy-MM-dd format, so comparing the strings orders them like
			// dates (fixed width, zero-padded). An empty box compares lower and passes here; it is
			// caught by the null check at 1837.
			string strNow = System.DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			if (string.Compare(txtOccurDate.Text.Trim(), strNow) > 0)
			{
				MessageBox.Show(this, "费用发生日期不能大于当前日期！",
					"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtOccurDate);
				return;
			}
			// Runs after the area checks above, which read an empty value when no area is chosen.
			if (cboLocalOrOtherCities.SelectedIndex < 0)
			{
				MessageBox.Show(this, "请选择本外埠标识！", "提示",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				cboLocalOrOtherCities.Focus();
				return;
			}
			// SelectedValue is safe to read here because the check above guarantees an area is
			// selected.
			if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
			{
				if (cboOtherCitiesType.SelectedIndex < 0)
				{
					MessageBox.Show(this, "请选择外埠类别！", "提示",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					cboOtherCitiesType.Focus();
					return;
				}
			}
			if (txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(txtBillCount.Text))
			{
				MessageBox.Show(this, "请录入单据张数！", "提示",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtBillCount);
				return;
			}

			// Zero is rejected even though the box's null text is "0".
			if (System.Convert.ToInt32(txtBillCount.Value) <= 0)
			{
				MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtBillCount);
				return;
			}
			if (!string.IsNullOrEmpty(txtDanJuHao.Text.Trim()))
			{
				// The current sExchangeSN is passed with the number, so an edited record is
				// checked together with its own identity.
				if (gssyexchangefacade.IsDanJuHaoExists(txtDanJuHao.Text.Trim(), sExchangeSN))
				{
					MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(txtDanJuHao);
					return;
				}
			}		
			if (txtOccurDate.ValueIsDbNull)
			{
				MessageBox.Show(this, "请录入费用发生日期！", "提示",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtOccurDate);
				return;
			}
			// The typed total must be positive before the item sum is compared with it.
			if (txtSummary.ValueIsDbNull || System.Convert.ToDecimal(txtSummary.Value) <= 0)
			{
				MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtSummary);
				return;
			}
			CalcSumOfItems();
			// Exact decimal equality: items 100.00 + 20.00 against a total of 120.00 pass, against
			// 119.99 they fail.
			bool blnEquals = summary.Equals(System.Convert.ToDecimal(txtSummary.Value));
			if (!blnEquals)
			{
				MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！",
					"提示",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtSummary);
				return;
			}
			#endregion
			// There is no catch: a failing facade call skips the success handling and leaves the
			// form in entry mode, while finally still hides the wait window and cursor.
			try
			{
				Cursor.Current = Cursors.WaitCursor;  //start hourglass
				waitWindow.Show("正在保存数据......");
				VALLENORExchangeInfo exchangeInfo = new VALLENORExchangeInfo();
				exchangeInfo.SN = sExchangeSN;
				exchangeInfo.DeclareCorp = sCorpSN;
				exchangeInfo.PsnSN = sPsnSN;
				exchangeInfo.MedicalType = medicalType;
                // The area code stored is the combo's code, "1" or "2".
                exchangeInfo.AreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
				if (cboOtherCitiesType.SelectedIndex >= 0)
				{
					exchangeInfo.OtherCityType = cboOtherCitiesType.SelectedValue.ToString();
				}
				else
				{
					exchangeInfo.OtherCityType = "";
				}
				if (cboSpecialType.SelectedIndex >= 0)
				{
					exchangeInfo.Specialtype = cboSpecialType.SelectedValue.ToString();
				}
				else
				{
					exchangeInfo.Specialtype = "";
				}
				// With no appointed hospital chosen, this fixed code is stored as the medical
				// organisation and the typed name goes in NoMEDI_ORG.
				if (cboHospital.SelectedValue == null || string.IsNullOrEmpty(cboHospital.SelectedValue.ToString()))
				{
					exchangeInfo.MediOrg = "Y0000002";  //非定点医院
				}
				else
				{
                    exchangeInfo.MediOrg = cboHospital.SelectedValue.ToString();
				}

                exchangeInfo.NoMEDI_ORG = txtOutHospName.Text.Trim();
                exchangeInfo.DiagInhNo = txtDanJuHao.Text.Trim();
                // The single document-number box feeds both the diagnosis/inpatient number and the
                // charge number.
                exchangeInfo.ChargNo = txtDanJuHao.Text.Trim();				
				exchangeInfo.InhType = "";  //门诊时，入出院标识为空
				exchangeInfo.InhMode = "";  //门诊时，入院方式为空
				exchangeInfo.FeeDate = DataConvert.ToDigitalDate(txtOccurDate.Text.Trim()).ToString();
				exchangeInfo.BillCount = System.Convert.ToString(txtBillCount.Value);
				// Stored as the formatted text of the total box, for example "120.00".
				exchangeInfo.FeeAmnt = txtSummary.Text.Trim();
				exchangeInfo.Operator = OperatorInfo.OperatorId;
				exchangeInfo.GS_Card = txtGSCard.Text.Trim();
                exchangeInfo.IsGS = System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString();
                // Only pnlFeiYong is walked, so the item rows come from the eight fee boxes and
                // never from the total.
                FillExchangeDetailInfo(ref exchangeInfo, this.pnlFeiYong);
				List<VALLENORExchangeInfo> exchangeList = new List<VALLENORExchangeInfo>();
				exchangeList.Add(exchangeInfo);
				// The one transaction is sent as a one-element list.
				gssyexchangefacade.AddOrUpdateExchangeInfo(exchangeList);
				waitWindow.Hide();
				this.Cursor = Cursors.Default;  //stop hourglass
				MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				opStatus = enumOpStatus.opNone;
				btnNew.Text = "新增[&N]";
				// Tag is set to the int 1; later Convert.ToString gives "1", which is not "0", so
				// the next click enters entry mode again.
				btnNew.Tag = 1;
				btnEdit.Text = "编辑[&E]";
				btnEdit.Tag = 1;
				btnClear.Enabled = true;
				btnQuery.Enabled = true;
				btnNew.Enabled = true;
				btnDel.Enabled = true;
				btnEdit.Enabled = true;
				btnSave.Enabled = false;
				btnGenAppTab.Enabled = true;
				grdExchangeInfo.Enabled = true;
				// Setting Checked raises chkShowAllHosp_CheckedChanged, which rebinds cboHospital
				// to all hospitals unless the form is out-of-area.
				chkShowAllHosp.Checked = true;

				// Re-query clears sExchangeSN and selects the first row, so the form leaves
				// new/edit mode showing stored data.
				QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
				ChangeInputStatus(false);
                this.btnNew.Focus();
			}
			finally
			{
				waitWindow.Hide();
				this.Cursor = Cursors.Default;  //stop hourglass
			}

		}
		/// <summary>
		///生成手工报销申报表
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnGenAppTab_Click(object sender, EventArgs e)
		{
			// A grid with only fixed rows has no transactions to include.
			if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
			{
				MessageBox.Show(this, "没有要生成手工报销申报表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (MessageBox.Show(this, "生成申报表后的单据信息将不能再修改，是否继续？", "提示",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			string strMessage = "";
			VALLENORHandcraftDataTableInfo handcraftDataTableInfo = new VALLENORHandcraftDataTableInfo();
			DataTable table = handcraftDataTableInfo.CreateVALLENORHandcraftApproveDataTable();
            // The table is filled only when medicalType equals HandCraftTypeEnum.Normal as a
            // string. Otherwise the confirm form gets the empty table created above.
            if (medicalType.Equals(((int)HandCraftTypeEnum.Normal).ToString()))
            {
                gssyexchangefacade.MakeApproveHasGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN
                , medicalType, System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()
                , ref table, out strMessage, localOrOther);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }               
            }
            
            ConfirmApproveTableForm confirmForm = new ConfirmApproveTableForm();
            confirmForm.DataSource = System.Convert.ToInt32(HandCraftDataSource.Input).ToString();
            confirmForm.MedType = medicalType;
            confirmForm.ApproveTable = table;
			// Nothing is written unless the user confirms the table with OK.
			if (confirmForm.ShowDialog() == DialogResult.OK)
			{
				gssyexchangefacade.AddApprove(OperatorInfo.OperatorId, table
                    , System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString(), "");
				if (!string.IsNullOrEmpty(strMessage))
				{
					MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (MessageBox.Show(this, "手工报销申报表生成完毕!" + " 共生成了"
					+ table.Rows.Count + "张申报表，是否打印？", "提示",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				try
				{
					Cursor.Current = Cursors.WaitCursor;  //start hourglass
					waitWindow.Show("正在准备打印数据，请稍候......");
					PrintCommonForm frmPrintCommonForm = new PrintCommonForm();
                    // The print template is read from a Template folder under the application's
                    // startup path.
                    string tempfileName = System.Windows.Forms.Application.StartupPath
                        + "\\Template\\HAND_APPROVE_TABLE_GS.xml";
					frmPrintCommonForm.Report.Load(tempfileName, "HAND_APPROVE_TABLE");
					frmPrintCommonForm.Report.DataSource.Recordset = table;
					frmPrintCommonForm.PrintPreview.Document = frmPrintCommonForm.Report.Document;
					waitWindow.Hide();
					frmPrintCommonForm.Show();
					frmPrintCommonForm.Activate();
				}
				catch (Exception err)
				{
					throw err;
				}
				finally
				{
					waitWindow.Hide();
					this.Cursor = Cursors.Default;  //stop hourglass
				}
				// Reached only when printing was chosen and the preview opened; answering No at
				// the print prompt returns before this refresh.
				QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
			}
			else
			{
				return;
			}

		}
		/// <summary>
		/// Bind corp combo datasource
		/// </summary>
		private void BindDropCorp()
		{
            // Binds the operator's unit list to cboCorp, showing Name and using CorpSN as the
            // value, so cboCorp.SelectedValue can be set to a person's CorpSN.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name",
                                      "CorpSN",
                                      new string[] { "CorpSN" }, true);
		}
		#endregion
		#region "form event handling function"
		private void GSDiagExchangeInfoInputForm_Load(object sender, EventArgs e)
		{
			string strErr = "";
            DataSet dsDic = null;
			// Stops the calendar from offering dates after today, alongside the string check in
			// btnSave_Click.
			this.txtOccurDate.Calendar.MaxDate = this.txtOccurDate.Calendar.TodayDate;
			opStatus = enumOpStatus.opNone;
			// When the form was opened with an ID, the SIdCard setter has already queried, so the
			// grid is kept.
			if (string.IsNullOrEmpty(sIdCard))
			{
                ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
			}
			grdExchangeInfo.AutoSizeCols();
			//Bind Medical_Type Dictionary
            string dictName = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_SEX,D_SPECIALID";
            // One call fetches five dictionaries; each is read back below by table name.
            dsDic = gssyexchangefacade.GetDictionaryExtension(dictName);
            if (!string.IsNullOrEmpty(strErr))
            {
                MessageBox.Show(this, strErr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet dsOutHospitals = exchangeFacade.GetOutAppointedHospitals();
            // Kept as its own copy so later use of the bound hospital tables does not change the
            // out-of-area lookup.
            dvOutHospital = dsOutHospitals.Tables[0].Copy().DefaultView;
            //bind combo  and set selected default.
            if (localOrOther == (((int)LOCAL_OR_OTHER_CITIES_Enums.BB).ToString()))             //本埠
            {
                rsAllHospital = exchangeFacade.GetAppointedHospitals(ItemStatus.AvailableItems.ToString()); //合法,难道会存在不启用的医院么
            }
            else
            {
                rsAllHospital = dsOutHospitals;
            }
            
			//定点医院
			ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");

            DataView dsMedicalType = new DataView();
            dsMedicalType.Table = dsDic.Tables["D_Medical_Type"];
			this.cboMedicalType.DataSource = dsMedicalType;
			this.cboMedicalType.ValueMember = "Code";
			this.cboMedicalType.DisplayMember = "Name";
            // Filters the medical-type list down to the current type, so the disabled combo shows
            // only that entry.
            dsMedicalType.RowFilter = "code='" + medicalType + "'";
			cboMedicalType.SelectedValue = medicalType;
			// Hides the first display column so each dictionary combo shows names rather than
			// codes; the same is done for the other combos below.
			cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;
			//本外埠标识
            cboLocalOrOtherCities.DataSource = dsDic.Tables["D_LOCAL_OR_OTHER_CITIES"];
			cboLocalOrOtherCities.ValueMember = "Code";
			cboLocalOrOtherCities.DisplayMember = "Name";
			cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;
			//性别
            cboSex.DataSource = dsDic.Tables["D_SEX"];
			cboSex.ValueMember = "Code";
			cboSex.DisplayMember = "Name";
			cboSex.Splits[0].DisplayColumns[0].Visible = false;
			//外埠类别
            cboOtherCitiesType.DataSource = dsDic.Tables["D_Other_Cities_Type"];
			cboOtherCitiesType.ValueMember = "Code";
			cboOtherCitiesType.DisplayMember = "Name";
			cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;
			//特殊标识
			cboSpecialType.DataSource = dsDic.Tables["D_SPECIALID"];
			cboSpecialType.ValueMember = "Code";
			cboSpecialType.DisplayMember = "Name";
			cboSpecialType.Splits[0].DisplayColumns[0].Visible = false;
			//Bind drop corp combo
			BindDropCorp();
			// Entry controls start disabled; they open only through a row selection, New, Edit or
			// the new-person path.
			enableDanju(false);
			ChangeInputStatus(false);
			SetGrdRecordNumText();
			ControlCommon.SelectAllText(txtIDCard);

			// Starts all fee boxes, and the total, at zero rather than empty.
			setTxtItem(grpInput);

            // Only the check-box column can be edited, so ticking rows for delete and for the
            // counts is the only grid editing.
            ControlCommon.SetAllowEdit(grdExchangeInfo, new string[] { "SelectedColumn" }, true);
            int fixedRow = this.grdExchangeInfo.Rows.Fixed;
            // After an ID-driven query, selecting the first data row raises SelChange and loads
            // that row into the controls.
            if (!string.IsNullOrEmpty(sIdCard) && this.grdExchangeInfo.Rows.Count > fixedRow)
            {
                this.grdExchangeInfo.Select(fixedRow, this.grdExchangeInfo.Cols.Fixed);
            }
		}
        #endregion
        #region Enable and disable controls
		/// <summary>
		/// 禁止或启用门诊费用录入控件
		/// </summary>
		/// <param name="flag">true:enable</param>
		private void enableDanju(bool flag)
		{
			// Overlaps ChangeInputStatus on the hospital, date, document number, bill count and
			// area controls. Callers pair the two, and the one called last decides those controls'
			// state.
			cboHospital.Enabled = flag;
			cboSpecialType.Enabled = flag;
			txtOccurDate.Enabled = flag;
			txtDanJuHao.Enabled = flag;
			txtBillCount.Enabled = flag;
			cboLocalOrOtherCities.Enabled = flag;
			cboOtherCitiesType.Enabled = flag;
			txtGSCard.Enabled = flag;
			chkShowAllHosp.Enabled = flag;
			txtOutHospName.Enabled = flag;
		}
		/// <summary>
		/// Used to unlock these three fields only when a new person must be entered.
		/// </summary>
		private void enableQuery(bool flag)
		{
            cboSex.Enabled = flag;
            cboCorp.Enabled = flag;
            txtName.Enabled = flag;
		}
		#endregion
		#region 医疗机构
		private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
		{
			// cboLocalOrOtherCities_SelectedValueChanged returns at once while the combo is
			// disabled. Enabling it here lets the area change below also set or clear the
			// other-city type, then it is disabled again so the user cannot pick the area by hand.
			this.cboLocalOrOtherCities.Enabled = true;
			if (cboHospital.SelectedValue != null)
			{
				// A hospital found in the out-of-area copy sets the area to "2". Any other
				// hospital sets "1" and clears the non-appointed hospital name.
				DataRow[] drs = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString() + "'");
				//判断该医院是否为外埠医院，如果是则设置为外埠医院同时设置本外埠标识
				if (drs.Length > 0)
				{
					cboLocalOrOtherCities.SelectedValue = 2;  //外埠
					// The name box follows cboHospital's enabled state, so it is editable only
					// while entry is open.
					txtOutHospName.Enabled = (cboHospital.Enabled ? true : false);
				}
				else
				{
					cboLocalOrOtherCities.SelectedValue = 1;  //本埠
					txtOutHospName.Value = string.Empty;
					txtOutHospName.Enabled = (cboHospital.Enabled ? true : false);
				}
			}
			this.cboLocalOrOtherCities.Enabled = false;
		}
		/// <summary>
		/// 全选
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
		{
			// Detaching SelChange keeps the ticking of each row from loading that row into the
			// controls; the counts are refreshed once at the end.
			grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
			for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
			{
				grdExchangeInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
			}
			grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
			SetGrdRecordNumText();
		}
		/// <summary>
		/// 显示全部医疗机构
		/// </summary>
		/// <param name="sender">An object that send tab event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
		{
            // For an out-of-area form, cboHospital keeps the list bound in Load, whatever the
            // check box says.
            if (LocalOrOther.Equals(((int)LOCAL_OR_OTHER_CITIES_Enums.WB).ToString()))
            {
                return;
            }
			if (chkShowAllHosp.Checked)
			{
				//当选中全部医疗机构时，重新绑定下拉框
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
				if (rsMyHospital != null && rsMyHospital.Tables.Count > 0 && rsMyHospital.Tables[0].Rows.Count > 0)
				{
					ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
				}
				else
				{
                    // With no hospitals known for the person, a "1=0" filter yields an empty table
                    // with the same columns, so the combo shows nothing.
                    DataView myView = rsAllHospital.Tables[0].DefaultView;
                    //当选中我的医疗机构时，且我的医疗机构信息查不到时，此时不显示医疗机构
					myView.RowFilter = "1=0";
					ControlCommon.BindingDataTableToComboBox(myView.ToTable(), cboHospital, "Name", "MI_CODE");
				}
			}
			// Passing Keys.None reuses the key handler. Blank combo text clears the selection and
			// resets the area to BB; otherwise the text is matched against the new list.
			cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
		}
		#endregion
		/// <summary>
		/// 本埠/外埠标识切换后,如果是外埠则可用的外埠类别控件,并设置默认值,
        /// 如果设置为本埠则不可用 外埠类别，并且清空内容
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
		{
			// Ignores changes with nothing selected or while disabled; see
			// cboHospital_SelectedValueChanged for how that handler enables it.
			if (cboLocalOrOtherCities.SelectedIndex < 0 || !cboLocalOrOtherCities.Enabled)
			{
				return;
			}

			// "2" unlocks the other-city type and preselects "1"; any other area clears and locks
			// it.
			if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
			{
				cboOtherCitiesType.Enabled = true;
				cboOtherCitiesType.SelectedValue = "1";
			}
			else
			{
				ControlCommon.ClearCombo(cboOtherCitiesType);
				cboOtherCitiesType.Enabled = false;
			}
		}
		private void SetGrdRecordNumText()
		{
			// Data rows only: for example, 3 grid rows with 1 fixed row shows 3 - 1 = 2.
			txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            // The number of SN values in rows whose check-box column is ticked.
            txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn",
                "SN", grdExchangeInfo).Count;
		}

		/// <summary>
		/// Fills fee boxes from one detail row, recursing into containers. The box whose Tag equals
		/// the row's Item gets its SUM, and other boxes left empty get 0. After the calls for all
		/// detail rows, each box holds its amount or zero.
		/// </summary>
		private void FillExchangeDetailItemControl(DataRow drItem, System.Windows.Forms.Control container)
		{
			string tagValfinder = System.Convert.ToString(drItem["Item"]);
			foreach (Control ctrl in container.Controls)
			{
				if (ctrl is C1.Win.C1Input.C1NumericEdit)
				{
					C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
					if (!txt.Name.Equals("txtSummary"))
					{
						string tagField = System.Convert.ToString(txt.Tag);
						if (tagValfinder.Equals(tagField))
						{
							txt.Value = (System.Convert.ToDecimal(drItem["SUM"]));
						}
						else if (string.IsNullOrEmpty(txt.Value.ToString()))
						{
							txt.Value = 0;
						}
					}
				}
                else
                {
                    FillExchangeDetailItemControl(drItem, ctrl);
                }
			}
		}
		/// <summary>
		/// CellChanged event handler function
		/// </summary>
		/// <param name="sender">An object that send tab event</param>
		/// <param name="e">An RowColEventArgs that contains the event data</param>
		private void grdExchangeInfo_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Fires when a check-box cell is ticked, keeping the selected count current.
			SetGrdRecordNumText();
		}
		/// <summary>
		/// 选择医疗机构后可以录入其余字段
		/// </summary>
		/// <param name="flag"></param>
		private void ChangeInputStatus(bool flag)
		{
			cboHospital.Enabled = flag;
			chkShowAllHosp.Enabled = flag;
			txtOccurDate.Enabled = flag;
			txtDanJuHao.Enabled = flag;
			txtBillCount.Enabled = flag;
			cboLocalOrOtherCities.Enabled = flag;
			txtSummary.Enabled = flag;
			// Fee boxes inside grpInput become read-only whenever entry is closed, without being
			// disabled.
			ControlCommon.SetReadOnly(grpInput, !flag, true);
			// The other-city type is brought in line with the area only while the area combo is
			// open; otherwise it is left as loaded.
			if (cboLocalOrOtherCities.Enabled)
			{
				if (cboLocalOrOtherCities.SelectedIndex > -1)
				{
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
		}
		/// <summary>
		/// grid "SelChange" event handler routine
		/// </summary>
		/// <param name="sender">An object that send tab event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void grdExchangeInfo_SelChange(object sender, EventArgs e)
		{
			if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
			{
				return;
			}
			int currentRow = grdExchangeInfo.RowSel;
			// Row 0 is the header row, so nothing is loaded for it.
			if (currentRow == 0)
			{
				return;
			}
			// Opens the controls before filling them so handlers that check Enabled (the area
			// handler) run. Both calls at the end close them again, leaving a read-only view.
			enableDanju(true);
			ChangeInputStatus(true);
			chkShowAllHosp.Checked = false;
			// Called directly because setting Checked to false raises the event only if it was
			// true; this way the person's list is always bound.
			chkShowAllHosp_CheckedChanged(null, null);  //show自己的医疗机构
			sExchangeSN = System.Convert.ToString(grdExchangeInfo[currentRow, "SN"]);
            cboLocalOrOtherCities.SelectedValue = System.Convert.ToString(grdExchangeInfo[currentRow, "Area_Flag_Code"]);
            // Detached so loading the stored hospital does not overwrite the area flag just loaded
            // from the row. If the hospital is not in the person's list, the full list is switched
            // on and the value is set again.
            cboHospital.SelectedValueChanged -= cboHospital_SelectedValueChanged;
            cboHospital.SelectedValue = ((grdExchangeInfo[currentRow, "Medi_Org"]).ToString());
            if (cboHospital.SelectedIndex <= -1)
			{
				chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = System.Convert.ToString(grdExchangeInfo[currentRow, "Medi_Org"]);
			}
            cboHospital.SelectedValueChanged += cboHospital_SelectedValueChanged;
			txtOccurDate.Value = System.Convert.ToString(grdExchangeInfo[currentRow, "Fee_Date"]);
            cboOtherCitiesType.SelectedValue = System.Convert.ToString(grdExchangeInfo[currentRow, "Other_City_Type_Code"]);
            txtDanJuHao.Value = System.Convert.ToString(grdExchangeInfo[currentRow, "Charge_No"]);
            // Bill_Count is read as a 16-bit integer.
            txtBillCount.Value = System.Convert.ToInt16(grdExchangeInfo[currentRow, "Bill_Count"]);
            cboSpecialType.SelectedValue =  System.Convert.ToString(grdExchangeInfo[currentRow, "SPECIALTYPE"]);

            txtGSCard.Value = System.Convert.ToString(grdExchangeInfo[currentRow, "GS_Card"]); //门诊工伤

			DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
			// Clears the fee boxes before the detail rows are applied, so values from the previous
			// row do not carry over.
			ControlCommon.ClearForm(this.grpInput);
			txtOutHospName.Enabled = false;
            txtOutHospName.Value = System.Convert.ToString(grdExchangeInfo[currentRow, "NOMEDI_ORG"]);
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				DataRowCollection detailRows = ds.Tables[0].Rows;
				foreach (DataRow detaildr in detailRows)
				{
					FillExchangeDetailItemControl(detaildr, grpInput);
				}
			}
			// The total comes from the grid row's Fee_Amnt rather than being added up from the
			// boxes.
			txtSummary.Value = System.Convert.ToDecimal(grdExchangeInfo[currentRow, "Fee_Amnt"]);
			enableDanju(false);
			ChangeInputStatus(false);
		}
		#region 取消
		/// <summary>
		/// 清屏
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnClear_Click(object sender, EventArgs e)
		{
			// Unbinds the hospital list; a later query or row selection rebinds it through
			// chkShowAllHosp_CheckedChanged.
			cboHospital.DataSource = null;
			sCorpSN = "";
			sPsnSN = "";
			sBelongCorpSSN = "";
			sBelongCorpName = "";
			sExchangeSN = "";
			sApproveTableNo = "";
			sExpBatchNo = "";
			ControlCommon.ClearForm(this);
			txtBillCount.Value = 0;
			// The area returns to the form's fixed local or out-of-area value.
			cboLocalOrOtherCities.SelectedValue = localOrOther;
			cboOtherCitiesType.Enabled = false;
            cboMedicalType.SelectedValue = (int)HandCraftTypeEnum.Normal;//只有门诊工伤
			btnNew.Enabled = false;
			btnDel.Enabled = false;
			btnEdit.Enabled = false;
			btnSave.Enabled = false;
			btnGenAppTab.Enabled = false;
			ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
			// Same open, clear, close pattern as elsewhere, so handlers that check Enabled run
			// during the clearing.
			enableDanju(true);
			ClearExchangeInfoData();
			ChangeInputStatus(false);
			enableDanju(false);
			SetGrdRecordNumText();
            // With the grid just emptied, both sum boxes become 0.
            SetBillCountAndFeeAmntSumValues();

		}
        /// <summary>
        /// 设置单据张数与费用总金额合计及两次操作之间的关系
        /// </summary>
        /// <param name="grd">standby</param>
        private void SetBillCountAndFeeAmntSumValues(string grd = "notPerPay")
        {
            // Only the default argument does anything. It adds up Bill_Count and Fee_Amnt over the
            // data rows: rows of 2 bills / 100.00 and 3 bills / 50.50 give 5 and 150.50.
            int billCount = 0;
            decimal feeSum = 0;
            
            //查询结算或结算+预结算
            if (grd == "notPerPay")
            {
                for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
                {
                    billCount += Convert.ToInt32(grdExchangeInfo[i, "Bill_Count"]);
                    feeSum += Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);
                }
                this.txtBillCountSum.Value = billCount;
                this.txtFeeSum.Value =  feeSum;
            }
        }
		/// <summary>
		/// 清空交易明细
		/// </summary>
		private void ClearExchangeInfoData()
		{
		    // Clears the transaction fields and fee boxes but keeps the person and the grid; the
		    // area is reset to localOrOther.
		    cboHospital.Text = "";
			txtOccurDate.Value = null;
			txtDanJuHao.Value = "";
			txtBillCount.Value = 0;
			cboLocalOrOtherCities.SelectedValue = localOrOther;
			cboOtherCitiesType.Text = "";
			cboOtherCitiesType.Enabled = false;
			txtOutHospName.Value = "";
			cboSpecialType.Text = "";
			txtGSCard.Text = "";
			ControlCommon.ClearForm(this.grpInput);
			
		}
		/// <summary>
		/// clear query condition data
		/// </summary>
		private void ClearQueryData()
		{
            // Index -1 leaves the sex and unit combos with no selection, which btnSave_Click
            // rejects if the person must be created.
            cboSex.SelectedIndex = -1;
            cboCorp.SelectedIndex = -1;
            txtName.Text = "";
		}
		/// <summary>
		/// 退出
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region 查询
		/// <summary>
		/// Query and display exchange infomation
		/// </summary>
		/// <param name="corpSN">company serial number</param>
		/// <param name="psnSN">person serial number</param>
		/// <param name="medicalType">medical type</param>
		private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN, string medicalType)
		{
			// Cuts the grid back to its fixed rows and forgets the selected transaction before
			// querying.
			int firstRows = this.grdExchangeInfo.Rows.Fixed;
			grdExchangeInfo.Rows.Count = firstRows;
			sExchangeSN = "";  //当为空的时候表示不存在
			sApproveTableNo = "";
			sExpBatchNo = "";
			
			string strMessage = "";
			try
			{
                DataSet ds = gssyexchangefacade.GetExchangeInfo(psnSN, corpSN, medicalType
                    , System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString(), localOrOther);
                
				if (!string.IsNullOrEmpty(strMessage))
				{
					MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DataTable dt = ds.Tables[0];

					// SelChange is detached while rows are filled and Fee_Date is reformatted for
					// display, so rows are not loaded into the controls halfway through.
					this.grdExchangeInfo.SelChange -= new System.EventHandler(this.grdExchangeInfo_SelChange);
					
					ControlCommon.FillGrid(grdExchangeInfo, dt);
					for (int i = this.grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
					{
						this.grdExchangeInfo[i, "Fee_Date"] =
							DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "Fee_Date"]);
					}
					this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
					this.grdExchangeInfo_SelChange(null, null);
					this.grdExchangeInfo.AutoSizeCols();
				}
				if (grdExchangeInfo.Rows.Count > firstRows)
				{
					// Selecting the first data row raises SelChange again, so the controls show
					// that row.
					grdExchangeInfo.Select(firstRows, grdExchangeInfo.Cols.Fixed);
				}
				else
				{
					// With no transactions, the fields are cleared using the open, clear, close
					// pattern.
					enableDanju(true);
					ChangeInputStatus(true);
					ClearExchangeInfoData();
					enableDanju(false);
					ChangeInputStatus(false);
				}
				SetBillCountAndFeeAmntSumValues();
			}
			catch (Exception err)
			{
				MessageBox.Show(this, err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				// Runs even when the query fails, so the counters match what the grid shows.
				SetGrdRecordNumText();
			}

		}
		#endregion
		#region 删除
		/// <summary>
		/// if the row is selected then delete it
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnDel_Click(object sender, EventArgs e)
		{
			//当没有交易信息时
			if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
			{
				MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ControlCommon.SelectAllText(txtIDCard);
				return;
			}
			//Get checked items collections
            List<string> colectionKeyValue = ControlCommon.GetSelectKeyValueList("SelectedColumn",
                "SN", grdExchangeInfo);
			if (colectionKeyValue.Count == 0)
			{
				MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				grdExchangeInfo.Focus();
				return;
			}

			//confirm delete
			if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				grdExchangeInfo.Focus();
				return;
			}
			string errMsg = "";
			//delete exchange info from database
			gssyexchangefacade.DeleteExchangeInfo(colectionKeyValue);
			if (string.IsNullOrEmpty(errMsg))
			{
				MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			//重新查询
			sExchangeSN = "";  //当为空的时候表示不存在
			sApproveTableNo = "";
			sExpBatchNo = "";
			// Re-query rebuilds the grid and counters from stored data.
			QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
		}
		#endregion
		#region 新增
		/// <summary>
		/// 新增或取消
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnNew_Click(object sender, EventArgs e)
		{
			if (opStatus == enumOpStatus.opNone)
			{
				opStatus = enumOpStatus.opAddNew;
			}
			else
			{
				opStatus = enumOpStatus.opNone;
			}
			string strTag = System.Convert.ToString(btnNew.Tag);
			// btnNew.Tag starts unset, so Convert.ToString gives "" and the first click enters new
			// mode; "0" marks new mode, so the next click is Cancel.
			if (!strTag.Equals("0"))
			{
				btnNew.Tag = "0";
				btnNew.Text = "取消[&C]";
				grdExchangeInfo.Enabled = false;
				// Rebinds the hospital list before the current choice is captured as
				// sPrevHospital.
				chkShowAllHosp_CheckedChanged(null, null);  //显示所有医疗机构
				if (sPrevHospital.Length == 0 && cboHospital.SelectedIndex > -1)
				{
					sPrevHospital = cboHospital.SelectedValue.ToString();
				}
				// Setting Checked to false (if it was true) switches the combo to the person's
				// hospitals.
				chkShowAllHosp.Checked = false;
				enableDanju(true);

				ClearExchangeInfoData();
				setTxtItem(grpInput);

				ChangeInputStatus(true);
				if (sPrevHospital.Length > 0)
				{
					cboHospital.SelectedValue = sPrevHospital;
				}
				btnClear.Enabled = false;
				btnQuery.Enabled = false;
				btnDel.Enabled = false;
				btnEdit.Enabled = false;
				btnSave.Enabled = true;
				btnGenAppTab.Enabled = false;
				sExchangeSN = "";  //新增时初始化交易流水号
				sApproveTableNo = "";
				sExpBatchNo = "";

				// A new transaction starts with one bill.
				txtBillCount.Text = "1";

				cboLocalOrOtherCities.SelectedValue = localOrOther;
				cboHospital.Focus();
				cboLocalOrOtherCities.Enabled = false;
                // For the in-hospital type, the hospital and outside hospital name are copied from
                // grid row 1.
                if (medicalType.Equals(((int)HandCraftTypeEnum.InHospital).ToString()))  //门诊工伤串换或住院工伤串换用默认显示本次信息医疗机构名称
                {
                    if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed)
                    {
                        int rowIndex = 1;

                        //默认医疗机构
                        cboHospital.SelectedValue = System.Convert.ToString(grdExchangeInfo[rowIndex, "Medi_Org"]);
                        if (cboHospital.SelectedIndex <= -1)
                        {
                            chkShowAllHosp.Checked = true;
                            cboHospital.SelectedValue = System.Convert.ToString(grdExchangeInfo[rowIndex, "Medi_Org"]);
                        }
                        txtOutHospName.Value = ((grdExchangeInfo[rowIndex, "OUTHOSP_NAME"])).ToString();
                        
                    }
                }
			}
			else
			{
				// Cancel: the grid is enabled again and its first data row reselected, which
				// reloads it through SelChange.
				btnNew.Tag = "1";
				btnNew.Text = "新增[&N]";
				grdExchangeInfo.Enabled = true;
				chkShowAllHosp.Checked = true;
				enableDanju(true);

				ClearExchangeInfoData();
				ChangeInputStatus(false);
				enableDanju(false);
				btnClear.Enabled = true;
				btnQuery.Enabled = true;
				btnDel.Enabled = true;
				btnEdit.Enabled = true;
				btnSave.Enabled = false;
				btnGenAppTab.Enabled = true;
				if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed)
				{
					grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
				}
			}
		}
		#endregion
		#region 编辑
		/// <summary>
		/// 修改或取消
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (opStatus == enumOpStatus.opNone)
			{
				opStatus = enumOpStatus.opEdit;
			}
			else
			{
				opStatus = enumOpStatus.opNone;
			}

			string strTag = System.Convert.ToString(btnEdit.Tag);
			if (!strTag.Equals("0"))
			{
				// Editing needs a loaded transaction. opStatus is reset because it was already
				// switched above.
				if (sExchangeSN.Length == 0)
				{
					MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					grdExchangeInfo.Focus();
					opStatus = enumOpStatus.opNone;
					return;
				}
				btnEdit.Tag = "0";
				btnEdit.Text = "取消[&C]";
				grdExchangeInfo.Enabled = false;
				enableDanju(true);

				if (cboHospital.SelectedIndex >= 0)
				{
					sOldHospital = cboHospital.SelectedValue.ToString();
				}
				else
				{
					sOldHospital = "-1";
				}
				// Taken before any change so a cancel can put these values back.
				sOldOccurDate = txtOccurDate.Text.Trim();
				sOldDanJuHao = txtDanJuHao.Text.Trim();
				sOldMenZhenHao = txtDanJuHao.Text.Trim();

				sOldSum = txtSummary.Text.Trim();
				sOldOutHospName = txtOutHospName.Text.Trim();
				sOldGSCard = txtGSCard.Text.Trim();
				if (cboSpecialType.SelectedIndex >= 0)
				{
					sOldSp_ID = cboSpecialType.SelectedValue.ToString();
				}
				else
				{
					sOldSp_ID = "";
				}

				if (cboLocalOrOtherCities.SelectedIndex > -1)
				{
					sOldAreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
				}
				else
				{
					sOldAreaFlag = "";
				}
				if (cboOtherCitiesType.SelectedIndex > -1)
				{
					sOldOtherCityType = cboOtherCitiesType.SelectedValue.ToString();
				}
				else
				{
					sOldOtherCityType = "";
				}


				DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DataRowCollection detailRows = ds.Tables[0].Rows;
					foreach (DataRow detaildr in detailRows)
					{
						string tagValfinder = System.Convert.ToString(detaildr["Item"]);
						foreach (Control ctrl in grpInput.Controls)
						{
							if ((ctrl is C1.Win.C1Input.C1NumericEdit) && (ctrl.Tag != null))
							{
								C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
								string tagField = System.Convert.ToString(txt.Tag);
								if (tagValfinder.Equals(tagField))
								{
									txt.Value = (System.Convert.ToDecimal(detaildr["SUM"]));
								}

							}
						}
					}
				}
				ChangeInputStatus(true);
				btnClear.Enabled = false;
				btnQuery.Enabled = false;
				btnDel.Enabled = false;
				btnNew.Enabled = false;
				btnSave.Enabled = true;
				btnGenAppTab.Enabled = false;
				txtSummary.Focus();
				cboLocalOrOtherCities.Enabled = false;
				// Re-applies the area rules for the current hospital, which also sets whether the
				// outside hospital name can be edited.
				cboHospital_SelectedValueChanged(null, null);
			}
			else
			{
				// Cancel edit: the snapshot values are written back.
				btnEdit.Tag = "1";
				btnEdit.Text = "编辑[&E]";
				grdExchangeInfo.Enabled = true;
                cboHospital.SelectedValue = sOldHospital;
                txtOccurDate.Value = sOldOccurDate;
				txtDanJuHao.Value = sOldDanJuHao;
				txtDanJuHao.Value = sOldMenZhenHao;

                cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;
				cboOtherCitiesType.SelectedValue = sOldOtherCityType;
				txtSummary.Value = sOldSum;
                txtOutHospName.Value = sOldOutHospName;
                txtGSCard.Value = sOldGSCard;
                cboSpecialType.SelectedValue = sOldSp_ID;
				DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					// Zeroes the fee boxes and reapplies the stored detail amounts by Tag,
					// dropping any figures typed during the edit.
					setTxtItem(this.pnlFeiYong);
					DataRowCollection detailRows = ds.Tables[0].Rows;
					foreach (DataRow detaildr in detailRows)
					{
						string tagValfinder = System.Convert.ToString(detaildr["Item"]);
						foreach (Control ctrl in pnlFeiYong.Controls)
						{
							if ((ctrl is C1.Win.C1Input.C1NumericEdit) && (ctrl.Tag != null))
							{
								C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
								string tagField = System.Convert.ToString(txt.Tag);
								if (tagValfinder.Equals(tagField))
								{
									txt.Value = (System.Convert.ToDecimal(detaildr["SUM"]));
								}

							}
						}
					}
				}
				// Closes entry again and restores the buttons to their browsing state.
				enableDanju(false);
				ChangeInputStatus(false);
				btnClear.Enabled = true;
				btnQuery.Enabled = true;
				btnDel.Enabled = true;
				btnNew.Enabled = true;
				btnSave.Enabled = false;
				btnGenAppTab.Enabled = true;
				txtOutHospName.Enabled = false;
			}
		}
		#endregion

		private void cboHospital_KeyUp(object sender, KeyEventArgs e)
		{
			C1.Win.C1List.C1Combo cbo = sender as C1.Win.C1List.C1Combo;
			// Clearing the text clears the selection and resets the area to BB.
			if (string.IsNullOrEmpty(cbo.Text.ToString().Trim()))
			{
				cbo.SelectedIndex = -1;
                this.cboLocalOrOtherCities.SelectedValue = System.Convert.ToInt32(LOCAL_OR_OTHER_CITIES_Enums.BB);
				return;
			}
			if (cbo != null)
			{
				// Matches the typed text against the code, name, short name and input-method
				// columns.
				C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
			}

		}
		/// <summary>
		/// 查询人员信息及是否有交易信息
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void btnQuery_Click(object sender, EventArgs e)
		{
            // Clears the grid and person identifiers first, so a failed check leaves no person
            // selected.
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            string strErr = string.Empty;
            string strTitle = string.Empty;
			sCorpSN = string.Empty;
			sPsnSN = string.Empty;
			enableQuery(false);
			//verify inputing
			if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
			{
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
				return;
			}
			else
			{
				if (txtIDCard.Text.Trim().Length != 18)
				{
					MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ControlCommon.SelectAllText(txtIDCard);
					return;
				}
				if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
				{
                    
					if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out strErr, out strTitle))
					{
						MessageBox.Show(this, strTitle, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						ControlCommon.SelectAllText(txtIDCard);
						return;
					}
				}
			}
			//开始查询
			try
			{
				Cursor.Current = Cursors.WaitCursor;  //start hourglass
				waitWindow.Show("正在查询数据......");
				// The ID is uppercased before lookup; only the first returned row is used.
				DataSet ds = gssyexchangefacade.GetPersonByIdCard(txtIDCard.Text.Trim().ToUpper(),
					OperatorInfo.CorpSn, AppVersionInfo.App_info);
				if (!string.IsNullOrEmpty(strTitle))
				{
                    waitWindow.Hide();
					MessageBox.Show(this, strTitle, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
                     
					
					string strInCard = (System.Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]));
					string psn_name = (System.Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]));
					string strFeePsnType = (System.Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]));

					sCorpSN = (System.Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]));
					sPsnSN = (System.Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]));

					txtName.Text = psn_name;
					cboCorp.SelectedValue = sCorpSN;
					cboSex.Text = (System.Convert.ToString(ds.Tables[0].Rows[0]["SEX"]));
                    //query and bind hospital data by psn's referer hospital
					StringBuilder sb = new StringBuilder();
					// Builds a filter from hosp_1..hosp_5, doubling quotes. With hosp_1 = A and
					// hosp_3 = B the result is "(Mi_Code = 'A')Or (Mi_Code = 'B')" once the
					// leading "Or " is removed; with none set the filter is empty.
					for (int i = 1; i <= 5; i++)
					{
						string hospFlag = "hosp_" + i;
						if (ds.Tables[0].Rows[0][hospFlag] != System.DBNull.Value)
						{
							sb.Append("Or (Mi_Code = '" + System.Convert.ToString(ds.Tables[0].Rows[0][hospFlag]).Replace("'", "''") + "')");
						}
					}
					if (sb.Length > 0)
					{
						sb = sb.Remove(0, 3);
					}
					if (localOrOther == (((int)LOCAL_OR_OTHER_CITIES_Enums.BB).ToString()))             //本埠
					{
                        rsMyHospital = exchangeFacade.GetSpecialHospital(sb.ToString());
					}
					else  //外埠
					{
                        rsMyHospital = exchangeFacade.GetOutAppointedHospitals();
					}
					btnNew.Enabled = true;
					btnDel.Enabled = true;
					btnEdit.Enabled = true;
					btnGenAppTab.Enabled = true;
                    btnNew.Focus(); //默认为门诊新增状态   
					// Loads the person's transactions and selects the first one.
					QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
					btnClear.Enabled = true;
				}
				else
				{
					waitWindow.Hide();
					this.Cursor = Cursors.Default;  //stop hourglass
					// A person who exists but was not returned for this operator is reported, and
					// no new entry is offered.
					if (gssyexchangefacade.IsExistsPerson(txtIDCard.Text.Trim().ToUpper(), AppVersionInfo.App_info))
					{
						MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtIDCard);
					}
					else
					{
						if (MessageBox.Show(this, "此人不存在，是否需要填写完整的资料信息？", "提示",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							//提示录入人员信息

							enableQuery(true);
							enableDanju(true);
							btnSave.Enabled = true;
							ClearExchangeInfoData();
							ChangeInputStatus(true);
							ClearQueryData();
							setTxtItem(this.grpInput);

							btnClear.Enabled = false;
							btnDel.Enabled = false;
							btnEdit.Enabled = false;
							btnGenAppTab.Enabled = false;
							btnNew.Enabled = false;
							btnQuery.Enabled = true;
							btnSave.Enabled = true;
							btnExit.Enabled = true;
							txtBillCount.Text = "1";
                            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
							// Called with an empty filter string to fill the person's hospital
							// list.
							rsMyHospital = exchangeFacade.GetSpecialHospital("");

						}
					}
				}
			}
			catch (Exception err)
			{
                MessageBox.Show(this, err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);	
			}
			finally
			{
				waitWindow.Hide();
				this.Cursor = Cursors.Default;  //stop hourglass
			}
		}
        /// <summary>
		/// remove enter charactor from gs_card text
		/// </summary>
		/// <param name="sender">An object that send the event</param>
		/// <param name="e">An KeyEventArgs that contains the event data</param>
		private void txtGSCard_KeyUp(object sender, KeyEventArgs e)
		{
			string strGS_ID = this.txtGSCard.Text;
			if (e.KeyCode == Keys.Enter)
			{
				// On Enter, the line break is turned into a comma. If a comma already ended the
				// text, Enter yields ",," and the last character is dropped: "A1,\r\n" becomes
				// "A1,,", then "A1,".
				strGS_ID = (strGS_ID.Replace("\r\n", ","));
				if (strGS_ID.IndexOf(",,") >= 0)
				{
					strGS_ID = strGS_ID.Substring(0, strGS_ID.Length - 1);
				}
				this.txtGSCard.Text = strGS_ID.Trim();
				// Puts the caret at the end so typing continues after the last ID.
				this.txtGSCard.SelectionStart = this.txtGSCard.Text.Length;
			}
		}
	}


}
