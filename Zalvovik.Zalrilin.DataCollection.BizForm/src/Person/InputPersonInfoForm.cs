/*
 * Adds one insured person through a form: the load handler fills every lookup combo from one batch
 * dictionary fetch plus separate hospital and fee-type queries, then applies defaults and a few
 * school-only rules. InitDefaultValues runs after loading and again after each save, so the next
 * person starts from the same default state. cmdSave_Click reads the controls into a person
 * record, an appointed-hospital record and a one-row increase table, puts all three into one
 * DataSet and sends it to pf.AddPerson. The new person's serial number from that call can be
 * passed to PrintT_3, which previews a registration sheet built from a report template.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data;
using System.Globalization;
using System.IO;
using C1.Win.C1List;

using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
	public partial class InputPersonInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once when the form loads. Any exception leaves the remaining combos unbound and is
        /// only reported in a message box, and the finally block hides the wait window on both
        /// paths.
        /// </summary>
        private void InputPersonInfoForm_Load(object sender, System.EventArgs e)
        {
			waitWindow.Show("正在初始化窗体......");
			try
			{
                // The join-method list is built locally rather than fetched. Hiding split column 0
                // leaves only the Name column visible in the drop-down.
                cboJoinMethod.ColumnHeaders = false;
                cboJoinMethod.DisplayMember = "Name";
                cboJoinMethod.ValueMember = "Code";
                cboJoinMethod.DataSource = PsnBizLogicClass.BuildJoinMethodDataTable();
                cboJoinMethod.Splits[0].DisplayColumns[0].Visible = false;

                // One comma-separated list asks for every dictionary table in a single call. Each
                // name listed here must match a table looked up below, or that lookup returns null
                // and the bind throws into the catch.
                string strAllTypeName = "D_COUNTRY,D_MedPsnType,D_Nation,D_ResidentType,D_Sex,D_ResidentDistrict,D_Resident,D_ResidentProvince," +
                    "D_DeductMode,D_FeeMan,D_Relation,D_MedicalSubsidy,D_YLYX_JFFS,D_YLYX_LXCBRYBS,D_OutsideStudentSign,D_SpecialMedPsnSign,D_ZJLX,d_paymode";

                // Lookups such as "D_NATION" and "D_RESIDENTTYPE" differ in case from the names
                // requested. DataTableCollection's name indexer falls back to a case-insensitive
                // match when exactly one table matches.
                dsDictionary = pf.GetDictionaryExtension(strAllTypeName);

                // Country and certificate type are bound to copies of their tables, so these views
                // own independent data.
                dvCountry.Table = dsDictionary.Tables["D_COUNTRY"].Copy();//国籍
                cboCountry.DataSource = dvCountry;
                cboCountry.DisplayMember = "NAME";
                cboCountry.ValueMember = "CODE";
                cboCountry.Splits[0].DisplayColumns[0].Visible = false;

                // The certificate-type combo offers only the codes listed in the filter. The
                // guardian certificate-type combo further down binds the full D_ZJLX table, so it
                // shows every code.
                dvZJLX.Table = dsDictionary.Tables["D_ZJLX"].Copy();
                dvZJLX.RowFilter = "code in('1','5','16','98','6')";
                cboZJLX.DataSource = dvZJLX;
                cboZJLX.DisplayMember = "NAME";
                cboZJLX.ValueMember = "CODE";
                cboZJLX.Splits[0].DisplayColumns[0].Visible = false;

                // This hospital table is only stored in dtHospital here; none of the combos in
                // this handler is bound to it.
                DataSet dsAllHospital = pf.GetHospitalForSheQuJiCeng();
                dtHospital = dsAllHospital.Tables[0];
                
                // All four hospital views share one table but are separate DataViews, so each
                // combo keeps its own position and selection.
                dsHospital = pf.GetAppointedHospitals();
                this.dvHosp_1.Table = this.dsHospital.Tables[0];
                this.dvHosp_2.Table = this.dsHospital.Tables[0];
                this.dvHosp_3.Table = this.dsHospital.Tables[0];
                this.dvHosp_4.Table = this.dsHospital.Tables[0];
                // Only the first three hospital combos are bound here. cboHosp_4 gets its view's
                // table, but no binding call appears in this handler.
                Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlDisplay.BindingComboBoxDisplay(this.cboHosp_1, this.dvHosp_1, "NAME", "MI_CODE", string.Empty, false, false);
                Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlDisplay.BindingComboBoxDisplay(this.cboHosp_2, this.dvHosp_2, "NAME", "MI_CODE", string.Empty, false, false);
                Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlDisplay.BindingComboBoxDisplay(this.cboHosp_3, this.dvHosp_3, "NAME", "MI_CODE", string.Empty, false, false);

                // Fee person types come from their own query keyed on the application info, not
                // from the batch dictionary.
                DataSet dsFeePersonType = pf.GetFeePersonType(AppVersionInfo.App_info);
                dvFeePsnType.Table = dsFeePersonType.Tables[0];
                cboFeePsnType.DataSource = dvFeePsnType;
                cboFeePsnType.DisplayMember = "NAME";
                cboFeePsnType.ValueMember = "CODE";
                cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;


                // Binding through a DataView here, rather than to the raw table, lets
                // InitDefaultValues clear dvMedPsnType.RowFilter later.
                dvMedPsnType.Table = dsDictionary.Tables["D_MedPsnType"];
                cboMedPsnType.DataSource = dvMedPsnType;
                cboMedPsnType.DisplayMember = "NAME";
                cboMedPsnType.ValueMember = "CODE";
                cboMedPsnType.Splits[0].DisplayColumns[0].Visible = false;

                dvSex.Table = dsDictionary.Tables["D_Sex"];
                cboSex.DataSource = dvSex;
                cboSex.DisplayMember = "NAME";
                cboSex.ValueMember = "CODE";
                cboSex.Splits[0].DisplayColumns[0].Visible = false;


                cboNation.DataSource = dsDictionary.Tables["D_NATION"];
                cboNation.DisplayMember = "NAME";
                cboNation.ValueMember = "CODE";
                cboNation.Splits[0].DisplayColumns[0].Visible = false;

                cboResidentType.DataSource = dsDictionary.Tables["D_RESIDENTTYPE"];
                cboResidentType.DisplayMember = "NAME";
                cboResidentType.ValueMember = "CODE";
                cboResidentType.Splits[0].DisplayColumns[0].Visible = false;


                dvResidentDistrict.Table = dsDictionary.Tables["D_ResidentDistrict"];
                cboResidentDistrict.DataSource = dvResidentDistrict;
                cboResidentDistrict.DisplayMember = "NAME";
                cboResidentDistrict.ValueMember = "CODE";
                cboResidentDistrict.Splits[0].DisplayColumns[0].Visible = false;

                dvResident.Table = dsDictionary.Tables["D_Resident"];
                cboResident.DataSource = dvResident;
                cboResident.DisplayMember = "NAME";
                cboResident.ValueMember = "CODE";
                cboResident.Splits[0].DisplayColumns[0].Visible = false;

                cboResidentProvince.DataSource = dsDictionary.Tables["D_ResidentProvince"];
                cboResidentProvince.DisplayMember = "NAME";
                cboResidentProvince.ValueMember = "CODE";
                cboResidentProvince.Splits[0].DisplayColumns[0].Visible = false;


                dvFeeMan.Table = dsDictionary.Tables["D_FeeMan"];
                cboFeeMan.DataSource = dvFeeMan;
                cboFeeMan.DisplayMember = "NAME";
                cboFeeMan.ValueMember = "CODE";
                cboFeeMan.Splits[0].DisplayColumns[0].Visible = false;


                dvFeeMethod.Table = dsDictionary.Tables["D_YLYX_JFFS"];
                cboFeeMethod.DataSource = dvFeeMethod;
                cboFeeMethod.DisplayMember = "NAME";
                cboFeeMethod.ValueMember = "CODE";
                cboFeeMethod.Splits[0].DisplayColumns[0].Visible = false;

                // The deduct-mode combo binds the table's DefaultView, so no separate view field
                // exists for it.
                DataView dvDeductMode = dsDictionary.Tables["D_DeductMode"].DefaultView;
                cboDeductMode.DataSource = dvDeductMode;
                cboDeductMode.DisplayMember = "NAME";
                cboDeductMode.ValueMember = "CODE";
                cboDeductMode.Splits[0].DisplayColumns[0].Visible = false;

                #region 学校个性定制
                //学校缴费方式只能个人，缴费人必须是个人
                if (AppVersionInfo.IsSchool())
                {
                    // In the school build, fee payer and fee method are fixed and locked. Deduct
                    // mode and the card number are emptied and disabled, so the save sends an
                    // empty card number and no deduct mode.
                    cboFeeMan.SelectedValue = "1";
                    cboFeeMan.Enabled = false;

                    cboFeeMethod.SelectedValue = "1";
                    cboFeeMethod.Enabled = false;

                    cboDeductMode.SelectedIndex = -1;
                    cboDeductMode.Enabled = false;

                    txtDeductCreditCardNo.Text = string.Empty;
                    txtDeductCreditCardNo.Enabled = false;
                }
                #endregion
                // The guardian's sex combo uses its own view over D_Sex, separate from dvSex, so
                // the two selections do not move together.
                dvKinfolksSex.Table = dsDictionary.Tables["D_Sex"];
                cboKinfolksSex.DataSource = dvKinfolksSex;
                cboKinfolksSex.DisplayMember = "NAME";
                cboKinfolksSex.ValueMember = "CODE";
                cboKinfolksSex.Splits[0].DisplayColumns[0].Visible = false;

                cboKinfolksRelation.DataSource = dsDictionary.Tables["D_Relation"];
                cboKinfolksRelation.DisplayMember = "NAME";
                cboKinfolksRelation.ValueMember = "CODE";
                cboKinfolksRelation.Splits[0].DisplayColumns[0].Visible = false;

                dvMedicalSubsidy.Table = dsDictionary.Tables["D_MedicalSubsidy"];
                cboMedicalSubsidy.DataSource = dvMedicalSubsidy;
                cboMedicalSubsidy.DisplayMember = "NAME";
                cboMedicalSubsidy.ValueMember = "CODE";
                cboMedicalSubsidy.Splits[0].DisplayColumns[0].Visible = false;

                dvLXBS.Table = dsDictionary.Tables["D_YLYX_LXCBRYBS"];
                cboLSBS.DataSource = dvLXBS;
                cboLSBS.DisplayMember = "NAME";
                cboLSBS.ValueMember = "CODE";
                cboLSBS.Splits[0].DisplayColumns[0].Visible = false;

                // The guardian certificate type and the deputy bank both bind raw dictionary
                // tables with no filter.
                this.cboKINFOLKSCARDTYPE.DataSource = dsDictionary.Tables["D_ZJLX"];
                cboKINFOLKSCARDTYPE.DisplayMember = "NAME";
                cboKINFOLKSCARDTYPE.ValueMember = "CODE";
                cboKINFOLKSCARDTYPE.Splits[0].DisplayColumns[0].Visible = false;
                this.cboDEPUTYBANK.DataSource = dsDictionary.Tables["d_paymode"];
                cboDEPUTYBANK.DisplayMember = "NAME";
                cboDEPUTYBANK.ValueMember = "CODE";
                cboDEPUTYBANK.Splits[0].DisplayColumns[0].Visible = false;

                #region 学校必填
                // In the school build the department label is coloured as a required field. Only
                // the colour changes here.
                if (AppVersionInfo.IsSchool())
                {
                    lblDept.ForeColor = Zalvovik.Zalrilin.DataCollection.ClientCommon.ConstDefinitionsClass.LABEL_COLOR_NEEDED;
                }
                #endregion 


                // Fills the employer combo with the corporations this operator may use, showing
                // Name and storing CorpSN as the value.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info,OperatorInfo.CorpSn, cboCorp,                  
                  "Name", "CorpSN", new string[] { "CorpSN" });

                // Defaults are applied only after every combo has its data source, because setting
                // SelectedValue on an unbound combo finds no row.
                InitDefaultValues();

                // The second group box stays disabled until an employer is actually selected,
                // meaning both non-blank text and a valid index.
                if (this.cboCorp.Text.Trim() == "" || this.cboCorp.SelectedIndex < 0)
                {
                    groupBox2.Enabled = false;
                }
                else
                {
                    groupBox2.Enabled = true;
                }
			}
			catch (System.Exception ex)
			{
				waitWindow.Hide();
				MessageBox.Show("初始化界面时发生异常错误！.\r\n"+ ex.Message);
			}
			finally
			{
                // The dictionary DataSet is disposed even when loading succeeds, while several
                // combos still bind its tables directly.
                if (dsDictionary != null)
                {
                    dsDictionary.Dispose();
                }
				waitWindow.Hide();
			}
        }
        /// <summary>
        /// Resets the defaulted selections. It is called from the load handler and again after
        /// every successful save.
        /// </summary>
        private void InitDefaultValues()
        {
            // These fixed codes are preselected as the starting values for residence type and
            // nation.
            cboResidentType.SelectedValue = "1";
            cboNation.SelectedValue = "01";
            // The street build defaults the join method to "0" and every other build to "1". The
            // save later turns this choice into EXP_STATUS.
            if (AppVersionInfo.IsStreet())
            {
                cboJoinMethod.SelectedValue = "0";
            }
            else
            {
                cboJoinMethod.SelectedValue = "1";            
            }
            cboFeeMethod.SelectedValue = "2";
            cboFeeMan.SelectedValue = "1";
            #region 2013-12-13为解决街道720参保登记录入人员时医疗类别、特殊人员两项不能录入的问题，过滤掉原有显示的值 
            // In the street build, any row filters on these four views are cleared so that all of
            // their rows can be chosen.
            if (AppVersionInfo.IsStreet())
            {
                dvFeePsnType.RowFilter = "";
                dvMedPsnType.RowFilter = "";
                dvLXBS.RowFilter = "";
                dvMedicalSubsidy.RowFilter = "";
            }
            #endregion
            // The first row of each view is picked only when corpInfo is set. Each Count check
            // keeps SelectedIndex = 0 from being set on an empty list.
            if (corpInfo != null)
            {
                if (dvFeePsnType.Count > 0)
                {
                    cboFeePsnType.SelectedIndex = 0;
                }

                if (dvMedPsnType.Count > 0)
                {
                    cboMedPsnType.SelectedIndex = 0;
                }
                #region 2013-12-13为解决街道720参保登记录入人员时医疗类别、特殊人员两项不能录入的问题，过滤掉原有显示的值 
                if (dvLXBS.Count > 0)
                {
                    cboLSBS.SelectedIndex = 0;
                }
                if (dvMedicalSubsidy.Count > 0)
                {
                    cboMedicalSubsidy.SelectedIndex = 0;
                }

                #endregion
            }

        }

        /// <summary>
        /// Checks the input, builds the request, saves it, offers a printout, then resets the form.
        /// The finally block restores the cursor and hides the wait window on every exit, including
        /// the early returns.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor=Cursors.WaitCursor;
                Zalvovik.Zalrilin.DataCollection.Common.Data.PersonInfo pInfo = new Zalvovik.Zalrilin.DataCollection.Common.Data.PersonInfo();
                // CheckPsnData must pass before any control is read. On failure the method returns
                // with nothing sent.
                if (!CheckPsnData())
                {
                    return;
                }
                pInfo.setNAME(txtName.Text.Trim());
				// The ID card is upper-cased but not trimmed; for example, a lowercase check
				// letter "x" is stored as "X".
				pInfo.setIDCARD(txtIdCard.Text.ToUpper());
				// Casting to object and then calling ToString throws when nothing is selected.
				// That exception lands in the catch below, which shows its message.
				pInfo.setSEX(((System.Object)( cboSex.SelectedValue)).ToString());
                // Dashes are removed from the birth date, so "1990-05-01" becomes "19900501".
                pInfo.setBIRTH(txtBirth.Text.Replace("-", ""));
				pInfo.setHOMEPLACE(txtHomePlace.Text.Trim());
				pInfo.setNATION(((System.Object)cboNation.SelectedValue).ToString());
				pInfo.setFEEPSNTYPE(((System.Object	)cboFeePsnType.SelectedValue).ToString());
				pInfo.setMEDPSNTYPE(((System.Object	)cboMedPsnType.SelectedValue).ToString());
                pInfo.setZJHM(txtZJHM.Text.Trim());
                pInfo.setZJLX(((System.Object)cboZJLX.SelectedValue).ToString());
                pInfo.setCOUNTRY(((System.Object)cboCountry.SelectedValue).ToString());
                // The photo is re-encoded as JPEG into memory. GetBuffer passes the stream's whole
                // internal buffer to the record.
                if (picPhoto.Image != null)
                {

                    System.IO.MemoryStream mStream = new MemoryStream();
                    picPhoto.Image.Save(mStream, ImageFormat.Jpeg);
                     
                    pInfo.setPHOTO(mStream.GetBuffer());
                    
                }
                

				// Optional combos are written only when something is selected; otherwise the
				// setter is never called for that field.
				if (cboResidentType.SelectedIndex >=0)
				{
					pInfo.setRESIDENTTYPE(((System.Object)cboResidentType.SelectedValue).ToString());
				}

                if (cboResidentDistrict.SelectedIndex >= 0)
                {
                    pInfo.setResidentDistrict(((System.Object)cboResidentDistrict.SelectedValue).ToString());
                }


                if (cboResident.SelectedIndex >= 0)
                {
                    pInfo.setResident(((System.Object)cboResident.SelectedValue).ToString());
                }

                pInfo.setRESIDENTADDR(txtResidentAddr.Text.Trim());
				pInfo.setADDRESS(txtAddress.Text.Trim());
				pInfo.setZIP(txtZip.Text.Trim());
				pInfo.setTEL(txtTel.Text.Trim());
				pInfo.setSTATUS("1");
				pInfo.setOPERATOR(OperatorInfo.OperatorId);
				pInfo.setEXP_STATUS("0");
                // EXP_STATUS is first set to "0" and then settled by the join method: "0" keeps
                // "0" and any other value gives "1".
                if (this.cboJoinMethod.SelectedValue.ToString() == "0")
                {
                    pInfo.setEXP_STATUS("0");					
                }
                else
                {
                    pInfo.setEXP_STATUS("1");
                }

				pInfo.setCORPSN(corpInfo.getCORPSN().ToString());

                // A blank or DBNull department falls back to the corporation serial number. The
                // increase row below applies the same rule, so both tables carry the same Dept_Id.
                if (((C1.Win.C1Input.C1TextBox)this.cboDept).ValueIsDbNull || string.IsNullOrEmpty(cboDept.Text.Trim()))
				{
					pInfo.setDEPT_ID(corpInfo.getCORPSN().ToString());
				}
				else
				{
                    pInfo.setDEPT_ID(((System.Object)((C1.Win.C1Input.C1TextBox)this.cboDept).Value).ToString());
				}

				// These combos are checked for a null SelectedValue rather than a negative index
				// before their value is written.
				if (!(cboMedicalSubsidy.SelectedValue == null))
				{
					pInfo.setMedicalSubsidy(((System.Object)cboMedicalSubsidy.SelectedValue).ToString());
				}

                
                if (!(cboFeeMan.SelectedValue == null))
                {
                    pInfo.setFeeMan(((System.Object)cboFeeMan.SelectedValue).ToString());
                }
                
				if (!(cboFeeMethod.SelectedValue == null))
				{
					pInfo.setFeeMethod(((System.Object)cboFeeMethod.SelectedValue).ToString());
				}
				if (!(cboDeductMode.SelectedValue == null))
				{
					pInfo.setDeductMode(((System.Object)cboDeductMode.SelectedValue).ToString());
				}
				pInfo.setDeductCreditCardNo(txtDeductCreditCardNo.Text.Trim());


				if (cboResidentProvince.SelectedValue != null)
				{
					pInfo.setResidentProvince(((System.Object)cboResidentProvince.SelectedValue).ToString());
				}

				pInfo.setKinfolksName(txtKinfolksName.Text.Trim());
				pInfo.setKinfolksIDCard(txtKinfolksIDCard.Text.Trim().ToUpper());
				if (!(cboKinfolksSex.SelectedValue == null))
				{
					pInfo.setKinfolksSex(((System.Object)cboKinfolksSex.SelectedValue).ToString());

				}
				if (!(cboKinfolksRelation.SelectedValue == null))
				{
					pInfo.setKinfolksRelation(((System.Object)cboKinfolksRelation.SelectedValue).ToString());

				}
				pInfo.setKinfolksAddr(txtKinfolksAddr.Text.Trim());
				pInfo.setKinfolksTel(txtKinfolksTel.Text.Trim());
				pInfo.setKinfolksZipCode(txtKinfolksZipCode.Text.Trim());



				if (cboHosp_1.SelectedIndex >=0)
				{
					pInfo.setLocalHosp1(((System.Object)cboHosp_1.SelectedValue).ToString());
				}

				if (cboHosp_2.SelectedIndex >=0)
				{
					pInfo.setLocalHosp2(((System.Object)cboHosp_2.SelectedValue).ToString());
				}

				if (cboHosp_3.SelectedIndex >=0)
				{
					pInfo.setLocalHosp3(((System.Object)cboHosp_3.SelectedValue).ToString());
				}


				if (cboLSBS.SelectedIndex >=0)
				{
					pInfo.setLSCBRYBS(((System.Object)cboLSBS.SelectedValue).ToString());
				}

                // The current-year insurance checkbox becomes DNCBBS "1" when checked and "0" when
                // not.
                if (this.chkCurrentYearIns.Checked)
                {
                    pInfo.setDNCBBS("1");
                }
                else
                {
                    pInfo.setDNCBBS("0");
                }

                //2012-12-27 增加监护人证件类型、手机号、90天标识、委托代办开户行、委托代办述账号
                pInfo.setKINFOLKSCARDTYPE(this.cboKINFOLKSCARDTYPE.SelectedIndex > -1 ? this.cboKINFOLKSCARDTYPE.SelectedValue.ToString() : null);
                pInfo.setKINFOLKSMOBILE(this.txtKINFOLKSMOBILE.Text.Trim());
                // When the 90-day flag is checked, the current year is stored, for example "2024";
                // otherwise null is stored.
                pInfo.setFLAG90DAY(this.chkFLAG90DAY.Checked ? DateTime.Now.Year.ToString() : null);
                pInfo.setDEPUTYBANK(this.cboDEPUTYBANK.SelectedIndex > -1 ? this.cboDEPUTYBANK.SelectedValue.ToString() : null);
                pInfo.setDEPUTYBANKACCOUNT(txtDEPUTYBANKACCOUNT.Text.Trim());
                pInfo.setPAYMAN("1");

				// addNewRow appears to commit the values set so far as a row in the record's
				// table. getDataTable later puts that table into the request.
				pInfo.addNewRow();

				// Hospitals 1 to 3 are written twice: as local hospitals in the person record and
				// in this appointed-hospital record. Hospital 4 goes only here.
				Zalvovik.Zalrilin.DataCollection.Common.Data.PsnAppointedHospitalInfo pAHInfo = new Zalvovik.Zalrilin.DataCollection.Common.Data.PsnAppointedHospitalInfo();
				if (cboHosp_1.SelectedIndex >=0)
				{
					pAHInfo.setHOSP_1(((System.Object)cboHosp_1.SelectedValue).ToString());
				}
				if (cboHosp_2.SelectedIndex >=0)
				{
					pAHInfo.setHOSP_2(((System.Object)cboHosp_2.SelectedValue).ToString());
				}

				if (cboHosp_3.SelectedIndex >=0)
				{
					pAHInfo.setHOSP_3(((System.Object)cboHosp_3.SelectedValue).ToString());
				}
                if (cboHosp_4.SelectedIndex >= 0)
                {
                    pAHInfo.setHOSP_4(((System.Object)cboHosp_4.SelectedValue).ToString());
                }
				pAHInfo.addNewRow();


				DataSet newDS = new DataSet();
				// InvariantCulture keeps the request DataSet's comparisons and formatting
				// independent of the client machine's culture.
				newDS.Locale = CultureInfo.InvariantCulture;
				newDS.Tables.Add(pInfo.getDataTable());
				newDS.Tables.Add(pAHInfo.getDataTable());

				//增加增员数据
				DataTable tmpPsnInCreaseDT = this.MakeIncrPsnListDataTable();

				// The increase request is one row holding the corporation, department and
				// increase-reason code, sent in a table named "PSNInCrease".
				DataRow tmpDR = tmpPsnInCreaseDT.NewRow();
				tmpDR["CorpSN"] = corpInfo.getCORPSN().ToString();
				if (((C1.Win.C1Input.C1TextBox)this.cboDept).ValueIsDbNull || string.IsNullOrEmpty(cboDept.Text.Trim()))
				{
					tmpDR["Dept_Id"] = corpInfo.getCORPSN().ToString();
				}
				else
				{
					tmpDR["Dept_Id"] =((System.Object)((C1.Win.C1Input.C1TextBox)this.cboDept).Value).ToString();
				}

				// A null increase reason makes ToString throw here, after the person tables are
				// built but before anything is sent.
				tmpDR["FeeReasonCode"] = ((System.Object)cboIncreaseReason.SelectedValue).ToString();

				tmpPsnInCreaseDT.Rows.Add(tmpDR);
				tmpPsnInCreaseDT.TableName = "PSNInCrease";
				newDS.Tables.Add(tmpPsnInCreaseDT);

                string strHandleMsg = "";
                string strPsnSN="";
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // One call sends the person, appointed hospitals and increase row together. It
                // returns the new person's serial number and a message that is non-empty on
                // rejection.
                pf.AddPerson(newDS, out strPsnSN, out strHandleMsg);
                waitWindow.Hide();                
                this.Cursor = Cursors.Default;
                // A non-empty message from AddPerson means the save did not go through. The form
                // keeps its entries so they can be corrected.
                if (!string.IsNullOrEmpty(strHandleMsg))
                {
                    MessageBox.Show(this, strHandleMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

				// The serial number returned by AddPerson is what PrintT_3 uses to fetch the
				// report rows.
				if (MessageBox.Show(this, "个人资料保存成功！是否打印《个人参加城乡居民基本医疗保险信息登记表》？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					PrintT_3(strPsnSN);
				}
                // Clearing and then re-applying the defaults readies the form for the next person.
                // Focus returns to the name box.
                ClearDisplayData();
				InitDefaultValues();
				txtName.Focus();
			}
			catch (System.Exception ex)
			{
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
    
        }
        /// <summary>
        ///打印T3表
        /// </summary>
        private void PrintT_3(string personSN)
        {
            // Failures while fetching data or loading the report are shown in a message box and
            // not rethrown.
            try
            {
                ArrayList PsnSNArrList = new ArrayList();
                PsnSNArrList.Add(personSN);
                // The report query takes a list of serial numbers; here it always holds just the
                // one person.
                DataTable psnT3DataTble = pf.GetPersonForPrintReport3(PsnSNArrList);
                if (psnT3DataTble != null && psnT3DataTble.Rows.Count > 0)
                {
                    PrintCommonForm pForm = new PrintCommonForm();

                    waitWindow.Show("正在准备打印，请稍候......");

                    string templateFile = Application.StartupPath + "\\Template\\Psn_Basic_Info.xml";
                     // The same template file holds a "School" and a "Street" report, and the one
                     // loaded depends on the build.
                     if (AppVersionInfo.IsSchool())
                    {
                        pForm.Report.Load(templateFile, "School");
                    }
                    else if (AppVersionInfo.IsStreet())
                    {
                        pForm.Report.Load(templateFile, "Street");
                    }

                    pForm.Report.DataSource.Recordset = psnT3DataTble;
                    pForm.PrintPreview.Document = pForm.Report.Document;

                    // The wait window is hidden before the modal preview opens, because ShowDialog
                    // blocks until the preview is closed.
                    waitWindow.Hide();
                    pForm.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
	}
}
