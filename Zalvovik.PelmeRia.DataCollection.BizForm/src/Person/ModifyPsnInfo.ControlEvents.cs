/*
 * Handles the events of a person-information edit form. Most handlers react to a combo change by
 * enabling, disabling, clearing or defaulting dependent controls, or by changing the RowFilter of
 * the DataViews behind other combos. The fee person type handler is the largest: it reads the
 * shared corpInfo and the application variant, calls the transaction type handler, SetOutPostFlag
 * and rowFilterByFeepsntype, and later sections can override values set by earlier ones. The
 * document type handler works the same way for country, number length and the person type
 * defaults. PrintChgInfo builds a report from the change record held in psnChgSN and shows it in a
 * preview dialog.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using C1.Win.C1Report;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    public partial class ModifyPsnInfo : Form
    {
        /// <summary>
        /// 打印变更信息 
        /// </summary>
        private void PrintChgInfo()
        {
            // An empty change serial stops here with a notice before the wait window appears, so
            // this path has nothing to hide.
            if (psnChgSN.Length == 0)
            {
                MessageBox.Show(this, "没有可供打印的变更信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The wait window is shown before the try block, so each exit below has to hide it
            // itself: the success path, the empty-result path and the catch block each call Hide.
            waitWindow.Show("正在准备打印数据，请稍候......");

            try
            {
                DataSet dsPersonChgDetailForPrint = psnchgFacade.GetPersonChgInfoForPrintReport(psnChgSN);

                // A null DataSet, a DataSet with no tables, and a first table with no rows all
                // count as nothing to print; only the first table is ever used.
                if (dsPersonChgDetailForPrint != null && dsPersonChgDetailForPrint.Tables.Count > 0 && dsPersonChgDetailForPrint.Tables[0].Rows.Count > 0)
                {
                    PrintCommonForm frm = new PrintCommonForm();
                    // The template path is built from the executable's folder, so the Template
                    // folder must sit beside the program; Load then picks the report named
                    // PSN_CHANGE inside that XML file.
                    string reportTemplatePath = Application.StartupPath + "\\Template\\PSN_CHANGE.xml";
                    frm.Report.Load(reportTemplatePath, "PSN_CHANGE");
                    // The table is bound as the recordset and rendered before the preview receives
                    // the document, so the preview shows finished pages.
                    frm.Report.DataSource.Recordset = dsPersonChgDetailForPrint.Tables[0];
                    frm.Report.Render();
                    frm.PrintPreview.Document = frm.Report.Document;
                    // The wait window is hidden before ShowDialog because the modal preview blocks
                    // until the user closes it.
                    waitWindow.Hide();
                    frm.ShowDialog(this);
                }
                else
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                // Any failure in fetching, loading the template or rendering ends here, and the
                // exception text is shown to the user.
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.PrintChgInfo();
        }

        private void rowFilterByFeepsntype(string sFeePsnType)
        {            
            if (BusinessLogic.IsPeasantry(sFeePsnType))
            {
                // The current status is read before RowFilter changes and written back afterwards,
                // so that a selection still present in the refiltered view is kept.
                string sSelectedStatus = cboPsnStatus.SelectedValue == null ? "" : cboPsnStatus.SelectedValue.ToString();
                dvPsnStatus.RowFilter = "";
                cboPsnStatus.SelectedValue = sSelectedStatus;
            }
            else
            {
                string sSelectedStatus = cboPsnStatus.SelectedValue == null ? "" : cboPsnStatus.SelectedValue.ToString();
                dvPsnStatus.RowFilter = "";
                cboPsnStatus.SelectedValue = sSelectedStatus;
            }

            //根据选择的不同参保人员类别，显示不同的医疗人员类别
            string sSelectedMedPSNType = cboMedPsnType.SelectedValue == null ? "" : cboMedPsnType.SelectedValue.ToString();
            // The filter expression comes from BusinessLogic and depends on both the fee person
            // type and the application variant; it is applied unchanged as the RowFilter.
            string strSQL = BusinessLogic.GetMedPsnTypeFromFeePsnType(sFeePsnType, AppVersionInfo.App_info);
            dvMedPsnType.RowFilter = strSQL;
            // The saved medical type is put back after filtering, so a choice that the new filter
            // still allows survives the fee type change.
            cboMedPsnType.SelectedValue = sSelectedMedPSNType;
        }


        private void cboFeePsnType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both checks guard later reads: corpInfo.TransType and corpInfo.CorpType are used
            // below, and SelectedValue.ToString() would fail on null.
            if (corpInfo == null)
            {
                return;
            }
           
            if (cboFeePsnType.SelectedValue == null)
            {
                return;
            }
            string sFeePsnType = cboFeePsnType.SelectedValue.ToString();
            // Retired types mark the two labels as required and open the retirement date and type;
            // the street combo is editable only for the PTDW variant and is cleared and locked
            // otherwise.
            if (BusinessLogic.IsRetired(sFeePsnType))
            {
                this.label60.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.label67.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtRetireDate.Enabled = true;
                this.cboRetireType.Enabled = true;

                if (AppVersionInfo.App_info.ToUpper() == "PTDW")
                {
                    this.cboStreet.Enabled = true;
                }
                else
                {
                    ControlCommon.ClearCombo(this.cboStreet);
                    this.cboStreet.Enabled = false;
                }
            }
            else
            {
                // Non-retired types clear the retirement fields as well as disabling them, so
                // values from an earlier retired selection do not remain.
                this.label60.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.label67.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                ControlCommon.ClearCombo(this.cboRetireType);
                this.txtRetireDate.Value = null;
                this.txtRetireDate.Enabled = false;
                this.cboRetireType.Enabled = false;

                ControlCommon.ClearCombo(this.cboStreet);
                this.cboStreet.Enabled = false;
            }

            //个人帐户
            if (!AppVersionInfo.IsPtdw())
            {
                // Outside PTDW, the deputy fee account and type depend on the fee type: retired
                // types clear and lock both, unemployed types clear them but leave them enabled,
                // and any other type only enables them and keeps their values.
                if (BusinessLogic.IsRetired(sFeePsnType))
                {
                    label43.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    txtPSNDELEFEEACCOUNT.Text = "";
                    txtPSNDELEFEEACCOUNT.Enabled = false;

                    label46.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    ControlCommon.ClearCombo(cboPSNDELEFEETYPE);
                    cboPSNDELEFEETYPE.Enabled = false;
                }
                else
                {
                    if (!BusinessLogic.IsUnmploy(cboFeePsnType.SelectedValue.ToString()))
                    {
                        label43.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        label46.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        cboPSNDELEFEETYPE.Enabled = true;
                        txtPSNDELEFEEACCOUNT.Enabled = true;
                    }
                    else
                    {
                        label43.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        txtPSNDELEFEEACCOUNT.Text = "";
                        label46.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        ControlCommon.ClearCombo(cboPSNDELEFEETYPE);
                        cboPSNDELEFEETYPE.Enabled = true;
                        txtPSNDELEFEEACCOUNT.Enabled = true;
                    }
                }
            }

            //户口性质 
            if (BusinessLogic.IsOtherCountry(sFeePsnType) || BusinessLogic.IsOtherArea(sFeePsnType))//其他（暂住）
            {
                // Residence type is forced and locked by category, tested in this order: other
                // country or area gives 3, chengzheng gives 1 and peasantry gives 2. A type
                // matching several categories takes the first match, and only unmatched types
                // leave the combo editable.
                this.cboResidentType.SelectedValue = "3";
                this.cboResidentType.Enabled = false;
            }
            else if (BusinessLogic.IsChengzheng(sFeePsnType))//城镇
            {
                this.cboResidentType.SelectedValue = "1";
                this.cboResidentType.Enabled = false;
            }
            else if (BusinessLogic.IsPeasantry(sFeePsnType))//农村
            {
                this.cboResidentType.SelectedValue = "2";
                this.cboResidentType.Enabled = false;
            }
            else
            {
                this.cboResidentType.Enabled = true;
            }
            //登记日期 
            if (BusinessLogic.IsPeasantry(sFeePsnType))//农村
            {
                // Peasantry clears and disables the registration date; other types leave that
                // control's state as it was.
                this.txtREGARDTIME.Value = null;
                this.txtREGARDTIME.Enabled = false;
            }

            //险种类型 
            if (corpInfo.TransType.ToString().Trim() == "")
            {
                // An empty company TransType locks the transaction type for every fee type, though
                // the CorpType 82 section below can enable it again.
                this.cboTransType.SelectedIndex = -1;
                this.cboTransType.Enabled = false;

            }
            else if (sFeePsnType == "1" || sFeePsnType == "37" || sFeePsnType == "38")
            {
                //在职，退休人员,返聘退休
                this.cboTransType.Enabled = true;
            }
            else
            {
                this.cboTransType.SelectedIndex = -1;
                this.cboTransType.Enabled = false;
            }
            // The transaction type handler is called directly with null arguments, so its
            // dependent controls follow the new state even when SelectedIndex was already -1 and
            // no change event would occur.
            this.cboTransType_SelectedValueChanged(null, null);

            //修改为只需判断是否为灵活就业人员
            if (corpInfo.CorpType.ToString().Trim() == "82")
            {
                if (sFeePsnType == "7" || sFeePsnType == "9" || sFeePsnType == "12")
                {
                    //灵活就业（协议委托，规模就业，非规模就业）
                    this.cboTransType.SelectedIndex = -1;
                    this.cboTransType.Enabled = false;
                }
                else
                {
                    this.cboTransType.Enabled = true;
                }
                // The transaction type handler is run again because its enabled state may just
                // have been reversed.
                this.cboTransType_SelectedValueChanged(null, null);
            }

            if (AppVersionInfo.App_info.ToUpper() == "JD" || AppVersionInfo.App_info.ToUpper() == "ZJRC")
            {
                // This block runs after the residence section above and overrides it for these two
                // variants. The listed types get residence 1 and stay editable, while the document
                // type decides for all remaining types.
                if (BusinessLogic.IsRetired(sFeePsnType) || BusinessLogic.IsNewAdd3Type(sFeePsnType) || BusinessLogic.IsUnmploy(sFeePsnType) || BusinessLogic.IsWuDang(sFeePsnType) || BusinessLogic.IsFreeWork(sFeePsnType))
                {
                    this.cboResidentType.Enabled = true;
                    this.cboResidentType.SelectedValue = "1";
                }
                else if (BusinessLogic.IsFreeWork(sFeePsnType))
                {
                    ControlCommon.ChangeComboBoxRowFilter(cboResidentType, "Code in ('1','2')", false);
                    this.cboResidentType.Enabled = true;
                    this.cboResidentType.SelectedValue = "1";
                }
                else if (cboZJLX_NEW.SelectedIndex > -1)
                {
                    // With the listed document types (OTHER, PASSAPORTE) residence
                    // is forced to 3; any other document type forces 1.
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString() &&//无证件人员(IDCARD=98TEMPID,IDCAR=9999999...)转为医保人员
                        cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString() &&
                        cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                    {
                        this.cboResidentType.SelectedValue = "1";
                        this.cboResidentType.Enabled = false;
                    }
                    else
                    {
                        this.cboResidentType.SelectedValue = "3";
                        this.cboResidentType.Enabled = false;
                    }
                }
            }

            // The out-post flag and the status and medical type filters are refreshed last, after
            // all residence and transaction settings are done.
            this.SetOutPostFlag(sFeePsnType);
            this.rowFilterByFeepsntype(sFeePsnType);

            if (BusinessLogic.IsAllowance(sFeePsnType))
            {
                // Allowance types narrow the deputy fee type list to codes 1 and 3, and every
                // other type removes that narrowing.
                dvPSNDELEFEETYPE.RowFilter = "CODE IN ('1','3')";
            }
            else
            {
                dvPSNDELEFEETYPE.RowFilter = "";
            }
        }

        /// <summary>
        /// For PTDW, only fee types 2 and 4 may tick the flag, and any other type unticks it and
        /// locks it. For the street variant, the flag tracks whether the fee type is 10 and its
        /// Enabled state is left alone. Other variants leave the checkbox untouched.
        /// </summary>
        private void SetOutPostFlag(string sFeePsnType)
        {
            if (AppVersionInfo.IsPtdw())
            {
                if (sFeePsnType == "2" || sFeePsnType == "4")
                {
                    chkOutPostFlag.Enabled = true;
                }
                else
                {
                    chkOutPostFlag.Enabled = false;
                    chkOutPostFlag.Checked = false;
                }
            }
            else if (AppVersionInfo.IsStreet())
            {
                if (sFeePsnType == "10")
                {
                    chkOutPostFlag.Checked = true;
                }
                else
                {
                    chkOutPostFlag.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns false only when all three checkboxes are clear.
        /// </summary>
        private bool IsVisitSX()
        {
            if (chkyanglao.Checked || chkshiye.Checked || chkgongshang.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This runs before the grid moves its selection, so the pending edits still belong to the
        /// row being left and a Yes saves them first. The move goes ahead whatever the answer,
        /// because the event is never cancelled.
        /// </summary>
        private void grdPsnList_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //目前选中的人员不是新建的，检查目前选中的信息是否发生变化，如果发生变化，提示是否保存，如果用户选择要保存，则自动帮其保存
            if (CheckDataChanged())
            {
                //弹出提示
                if (MessageBox.Show(this, " 个人信息已经发生变更，是否保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    btnSave_Click((Button)this.btnSave, e as EventArgs);
                }
            }
        }

        private void txtREGARDTIME_KeyPress(object sender, KeyPressEventArgs e)
        {
            C1Extension.C1NumericSet(this.txtREGARDTIME, e);
        }

        private void cboPSNDELEFEETYPE_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returning on a negative index keeps SelectedValue from being read when nothing is
            // selected.
            if (cboPSNDELEFEETYPE.SelectedIndex < 0)
                return;
            // Every change of deputy fee type overwrites the account text: type 1 fills in the
            // fixed account and any other type erases what was typed.
            if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "1")
            {
                txtPSNDELEFEEACCOUNT.Text = "60296930";
            }
            else
            {
                txtPSNDELEFEEACCOUNT.Text = "";
            }

            if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "3")
            {
                // Type 3 limits the account to 19 characters and all other types allow 32.
                txtPSNDELEFEEACCOUNT.MaxLength = 19;
            }
            else
            {
                txtPSNDELEFEEACCOUNT.MaxLength = 32;
            }
        }

        private void ModifyPsnInfo_KeyDown(object sender, KeyEventArgs e)
        {
            C1Extension.FormKeyDown(this, sender, e);
        }

        private void txtResidentAddr_Leave(object sender, EventArgs e)
        {
            // Leaving the resident address copies its trimmed text into the address box and
            // replaces whatever was there.
            this.txtAddress.Text = this.txtResidentAddr.Text.Trim();
        }

        private void cboDEPUTYBANK_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected bank code is mirrored into the text box, and having no selection
            // empties it.
            this.txtDEPUTYBANK.Text = cboDEPUTYBANK.SelectedValue == null ? "" : cboDEPUTYBANK.SelectedValue.ToString();
        }

        private void cboStreet_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(this.cboStreet, e, "Name");
        }

        //如果输入不成功，日期置空
        private void c1DateEdit_TextChanged(object sender, EventArgs e)
        {
            // The control is taken from sender, so several date edits can share this handler; a
            // sender that is not a C1DateEdit arrives here as null.
            C1.Win.C1Input.C1DateEdit dtControl = sender as C1.Win.C1Input.C1DateEdit;
            C1Extension.c1DateEdit_TextChanged(dtControl);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current btDYBS selection, and its _dtSelected replaces
            // btDYBS afterwards whatever the dialog result.
            CheckBoxForm checkBoxForm = new CheckBoxForm(dtData, "社会保险待遇人员标识", btDYBS);
            checkBoxForm.ShowDialog();

            btDYBS = checkBoxForm._dtSelected;

            string strSFZ = "";
            string strDWMC = "";

            // GetDYBS fills both strings through ref: the first is shown in txtDybs and the second
            // is kept in its Tag.
            BussinessLogicCommon.GetDYBS(btDYBS, ref strSFZ, ref strDWMC);

            txtDybs.Value = strSFZ;
            txtDybs.Tag = strDWMC;
        }

        private void cboUnemployInsureType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Having no selection clears and locks both dates before returning, so SelectedValue
            // is never read while it is empty.
            if (cboUnemployInsureType.SelectedIndex < 0)
            {
                this.txtUnemployBeginDate.Value = null;
                this.txtUnemployResumeDate.Value = null;
                this.txtUnemployResumeDate.Enabled = false;
                this.txtUnemployBeginDate.Enabled = false;
                return;
            }

            string sUnemployInsureType = cboUnemployInsureType.SelectedValue.ToString();
            // Type 0 requires the begin date and clears the resume date, and type 1 does the
            // reverse; any other value leaves both dates as they were.
            if (sUnemployInsureType == "0")
            {
                this.label64.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtUnemployBeginDate.Enabled = true;

                this.label63.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtUnemployResumeDate.Enabled = false;
                this.txtUnemployResumeDate.Value = null;
            }
            else if (sUnemployInsureType == "1")
            {
                this.label64.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtUnemployBeginDate.Enabled = false;
                this.txtUnemployBeginDate.Value = null;

                this.label63.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtUnemployResumeDate.Enabled = true;
            }
        }

        private void cboZJLX_NEW_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
               
                // Document type 1 allows numbers of up to 20 characters, hides HKG, MAC and TWN
                // from the country list, and fixes the country to CHN.
                if (cboZJLX_NEW.SelectedValue.ToString() == "1")
                {
                    txtZJHM_NEW.MaxLength = 20;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;                    
                    cboNation.Enabled = true;
                    
                    dvCountry.RowFilter = "  CODE NOT IN('HKG','MAC','TWN')";
                    // ToTable copies the filtered rows and the combo is bound to the copy's view,
                    // so later changes to dvCountry's filter reach the combo only when it is
                    // rebound.
                    cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboCountry_NEW.SelectedValue = "CHN";
                    cboCountry_NEW.Enabled = false;
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString()
                    || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString()
                    || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString()
                    )
                {
                    // For the OTHER and PASSAPORTE types, CHN is hidden as well and the country
                    // stays selectable.
                    dvCountry.RowFilter = "  CODE NOT IN('HKG','MAC','TWN','CHN')";
                    cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;                    
                    cboNation.Enabled = true;
                    cboCountry_NEW.Enabled = true;
                    // The default fee type depends on the variant: 34 for PTDW, 10 for ZJRC, and
                    // 32 for the street variant unless the company type is 84.
                    if (AppVersionInfo.IsPtdw())
                    {
                        cboFeePsnType.SelectedValue = "34";
                    }
                    if (AppVersionInfo.IsZjrc())
                    {
                        cboFeePsnType.SelectedValue = "10";
                    }
                    if (AppVersionInfo.IsStreet() && corpInfo.CorpType != "84")
                    {
                        cboFeePsnType.SelectedValue = "32";
                    }

                    // Medical type 11, residence 3 and nation 98 are set as defaults; medical type
                    // and nation are then locked, while residence stays editable.
                    cboMedPsnType.SelectedValue = "11";
                    cboResidentType.SelectedValue = "3";
                    cboNation.SelectedValue = "98";
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;                  

                    cboMedPsnType.Enabled = false;                    
                    cboNation.Enabled = false;
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())//无证件人员(IDCARD=98TEMPID,IDCAR=9999999...)转为医保人员
                    {
                        // A number longer than 14 characters is cut to 14 before the limit is
                        // lowered. For example, a 16-character number keeps its first 14
                        // characters.
                        if (txtZJHM_NEW.Text.Length > 14)
                        {
                            txtZJHM_NEW.Text = txtZJHM_NEW.Text.Trim().Substring(0, 14);
                        }
                        txtZJHM_NEW.MaxLength = 14;
                        
                    }
                    else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                    {
                        // Passport-style numbers may hold up to 18 characters.
                        txtZJHM_NEW.MaxLength = 18;
                    }
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                {
                    dvCountry.RowFilter = "  CODE IN('HKG','MAC','TWN')";
                    cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;                   
                    cboNation.Enabled = true;
                    if (AppVersionInfo.IsPtdw())
                    {
                        cboFeePsnType.SelectedValue = "46";
                    }
                    cboMedPsnType.SelectedValue = "11";
                    cboResidentType.SelectedValue = "3";
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;                    

                    cboMedPsnType.Enabled = false;
                    cboResidentType.Enabled = false;                   
                    cboCountry_NEW.Enabled = false;
                    txtZJHM_NEW.ReadOnly = true;
                    txtIdCard.ReadOnly = true;
                    txtZJHM_NEW.MaxLength = 20;
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    dvCountry.RowFilter = "  CODE IN('HKG','MAC','TWN','CHN')";
                    cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboCountry_NEW.SelectedValue = "CHN";
                    if (AppVersionInfo.IsPtdw())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('46')";
                        cboFeePsnType.SelectedValue = "46";
                    }
                    if (AppVersionInfo.IsZjrc())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('10')";
                        cboFeePsnType.SelectedValue = "10";
                        
                    }
                    if (AppVersionInfo.IsStreet())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('32')";
                        cboFeePsnType.SelectedValue = "32";
                    }
                    cboFeePsnType.Enabled = false;
                    cboResidentType.SelectedValue = "3";
                    cboResidentType.Enabled = false;
                    cboSex.Enabled = false;
                    txtBirth.Enabled = false;                    
                    dvMedPsnType.RowFilter = "  CODE IN('11')";
                    cboMedPsnType.SelectedValue = "11";
                    cboMedPsnType.Enabled = false;
                    cboCountry_NEW.Enabled = false;
                }
                else
                {
                    // Any other document type is treated like type 1, and sex and birth date are
                    // enabled again.
                    txtZJHM_NEW.MaxLength = 20;
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;                    
                    cboNation.Enabled = true;
                    dvCountry.RowFilter = "  CODE NOT IN('HKG','MAC','TWN')";
                    cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboCountry_NEW.SelectedValue = "CHN";
                    cboCountry_NEW.Enabled = false;
                }
            }
            // A new ID is generated only while the document type combo is both enabled and not
            // read-only.
            if (cboZJLX_NEW.Enabled && !cboZJLX_NEW.ReadOnly)
            {
                this.SetIdCardWithGenerateId();
            }

            // The card number is read-only for the IDCARD, TEMP_IDCARD, OTHER and PASSAPORTE types
            // and editable for every other type.
            if (cboZJLX_NEW.SelectedValue != null && 
                (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.TEMP_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.OTHER).ToString() || 
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.PASSAPORTE).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.PASSAPORTE).ToString()))
            {
                this.txtIdCard.ReadOnly = true;
            }
            else
            {
                this.txtIdCard.ReadOnly = false; 
            }
            // When the number fields are not empty, their leave and validated handlers are run
            // directly, so the fields derived from them follow the new type without waiting for
            // focus to move.
            if (!String.IsNullOrEmpty(this.txtZJHM_NEW.Text.Trim()))
            {
                this.txtZJHM_NEW_Leave(null, null);
            }
            if (!String.IsNullOrEmpty(this.txtIdCard.Text.Trim()))
            {
                this.txtIdCard_Validated(null, null);
            }
            SetForeignerCardNoEnable();
        }
    }
}
