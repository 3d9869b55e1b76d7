/*
 * Shows a person's inpatient fee claims in a grid and displays the selected claim's bill fields
 * and per-item fees in a detail panel. Load fetches the dictionaries and hospital lists, binds the
 * combos and leaves the entry fields locked. Selecting a grid row stores its SN, copies the row's
 * columns into the bill fields and asks the facade for detail rows. Each detail row is routed to
 * the fee box whose Tag equals its item code. The hospital combo decides the local/outside area
 * from the outside-hospital copy built at load, so Load must run before any hospital handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

using C1.Win.C1Input;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYInhExchangeInfoInputForm : Form
    {
        //计算和
        decimal summary = 0;
        /// <summary>
        /// Only builds the controls and wires their events; data binding waits for the Load
        /// handler.
        /// </summary>
        public SYInhExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: the value is kept in sIdCard and shown in txtIDCard. The query is called
        /// directly with null sender and event arguments.
        /// </summary>
        public string SIdCard
        {
            // Setting a non-blank ID card number runs the query at once, as if the query button
            // had been pressed. A blank or whitespace value only fills the text box.
            set
            {
                sIdCard = value;
                this.txtIDCard.Text = sIdCard;
                if (!string.IsNullOrEmpty(sIdCard.Trim()))
                {
                    this.btnQuery_Click(null, null);
                }
            }
        }
        /// <summary>
        /// Supplies the appointed and outside hospital lists read at load.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Supplies the dictionary tables and each claim's fee detail rows.
        /// </summary>
        VALLENORExchangeFacade gssyexchangefacade = new VALLENORExchangeFacade();
        //常用外地医疗机构
        DataSet rsAllHospital = null;
        /// <summary>
        /// Short hospital list. When it is null or has no rows, unchecking chkShowAllHosp leaves
        /// cboHospital unbound. In that case the grid-row handler switches to the full list.
        /// </summary>
        DataSet rsMyHospital = null;

        /// <summary>
        /// Used only for its Table. The hospital handler searches that table directly, so a row
        /// filter on this view would have no effect on the lookup.
        /// </summary>
        DataView dvOutHospital = new DataView();

        private WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>
        /// Reset to opNone at load.
        /// </summary>
        private enumOpStatus opStatus = enumOpStatus.opNone;

        /// <summary>
        /// These identifiers of the current company, person, claim and approval table are all reset
        /// to empty by the clear button. sExchangeSN is also set from the grid row that was
        /// clicked.
        /// </summary>
        string sCorpSN = "";
        string sPsnSN = "";
        string sExchangeSN = "";
        string sApproveTableNo = "";

        /// <summary>
        /// These fields hold the values shown before editing so they can be compared with what is
        /// entered.
        /// </summary>
        string sPrevHospital = "";
        string sOldHospital = "";
        string sOldOccurDate = "";
        string sOldDanJuHao = "";
        string sOldZhuYuanHao = "";
        string sOldAreaFlag = "";
        string sOldOtherCityType = "";
        string sIdCard = string.Empty;
        /// <summary>
        /// Starts as the text "0" rather than empty, unlike most of the other saved values.
        /// </summary>
        string sOldFee = "0";
        string sOldInhMode = string.Empty;
        string sOldbabyCount = string.Empty;
        string sOldisDifficult = string.Empty;
        string sOldOutHosp = string.Empty;
        string sOldInhDate = string.Empty;
        string sOldELECTRONICINVOICE_CODE="";
        string sOldELECTRONICINVOICE_CHECK="";
        string sOldELECTRONICINVOICE_NO="";
        string sOldElectronicDate="";
        string sOldElectronicInvoice_FEE ="";
       string  sOldOutDate = string.Empty;
        private void SYInhExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            string sRetMsg = "";
            // The settlement date picker cannot go past the day the form was loaded.
            this.txtOccurDate.Calendar.MaxDate = this.txtOccurDate.Calendar.TodayDate;
            opStatus = enumOpStatus.opNone;
            // The claim grid is emptied and its columns sized before any data arrives.
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            grdExchangeInfo.AutoSizeCols();

            try
            {
                DataSet DsDictionary = null;
                //取字典
                string TableNames = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_SEX,D_INH_MODE";
                // Each name in the comma list comes back as a table of the same name, read below
                // by Tables["..."].
                DsDictionary = gssyexchangefacade.GetDictionaryExtension(TableNames);
                if (!string.IsNullOrEmpty(sRetMsg))
                {
                    MessageBox.Show(this, sRetMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Starts as the list of appointed hospitals; outside hospitals are appended to it
                // in the loop below. This becomes the full list behind chkShowAllHosp.
                this.rsAllHospital = this.exchangeFacade.GetAppointedHospitals(BusinessLogic.ItemStatus.AvailableItems.ToString());
                DataSet ds1 = this.exchangeFacade.GetOutAppointedHospitals();
                // A separate copy of the full outside-hospital list is kept. The hospital handler
                // uses it to decide whether a hospital is outside the area, including the three
                // codes that are left out of the selectable list below.
                this.dvOutHospital = ds1.Tables[0].Copy().DefaultView;
                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    // Every outside hospital except these three codes is added to the selectable
                    // list, so they can be picked next to the appointed hospitals.
                    if (!ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000011") && !ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000012") && !ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000013"))
                    {
                        // ImportRow copies the outside row's values into the appointed table's
                        // matching columns, so both kinds of hospital share the MI_CODE and Name
                        // columns bound to cboHospital.
                        this.rsAllHospital.Tables[0].ImportRow(ds1.Tables[0].Rows[i]);
                    }
                }

                //显示授权医院属性
                DataView dv = new DataView();
                // A separate view is used, so the row filter narrows only this combo and leaves
                // the dictionary table whole.
                dv.Table = DsDictionary.Tables["D_Medical_Type"];
                this.cboMedicalType.DataSource = dv;
                this.cboMedicalType.ValueMember = "Code";
                this.cboMedicalType.DisplayMember = "Name";
                // Only medical type 21 is offered, and it is preselected, so every claim on this
                // form carries that type.
                dv.RowFilter = "code in ('21')";
                cboMedicalType.SelectedValue = "21";
                // Hiding the first display column leaves only the name visible in the dropdown.
                // The same step is repeated for each dictionary combo.
                this.cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;

                this.cboLocalOrOtherCities.DataSource = DsDictionary.Tables["D_LOCAL_OR_OTHER_CITIES"];
                this.cboLocalOrOtherCities.ValueMember = "Code";
                this.cboLocalOrOtherCities.DisplayMember = "Name";
                this.cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

                this.cboSex.DataSource = DsDictionary.Tables["D_SEX"];
                this.cboSex.ValueMember = "Code";
                this.cboSex.DisplayMember = "Name";
                this.cboSex.Splits[0].DisplayColumns[0].Visible = false;
                
                // The difficult-birth combo uses a two-row table built in code, "0" for no and "1"
                // for yes. These are the values stored in IS_DIFFICULT and used as the default
                // when clearing.
                DataTable dbTab = new DataTable();
                // The column names are lower case while ValueMember and DisplayMember use "Code"
                // and "Name". The binding resolves these names regardless of case, as it does for
                // the dictionary tables.
                dbTab.Columns.AddRange(new DataColumn[] { new DataColumn("code"), new DataColumn("name") });
                DataRow dr1 = dbTab.NewRow();
                dr1["code"] = "0";
                dr1["name"] = "否";
                dbTab.Rows.Add(dr1);

                DataRow dr = dbTab.NewRow();
                dr["code"] = "1";
                dr["name"] = "是";
                dbTab.Rows.Add(dr);

                cboDifficult.DataSource = dbTab;
                cboDifficult.ValueMember = "Code";
                cboDifficult.DisplayMember = "Name";
                cboDifficult.Splits[0].DisplayColumns[0].Visible = false;

                this.cboInhMode.DataSource = DsDictionary.Tables["D_INH_MODE"];
                this.cboInhMode.ValueMember = "Code";
                this.cboInhMode.DisplayMember = "Name";
                this.cboInhMode.Splits[0].DisplayColumns[0].Visible = false;

                // Fills the company combo with the companies available to the logged-in operator,
                // keyed by CorpSN.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
                // The hospital combo starts bound to the full list. The checkbox handler and row
                // selection later rebind it.
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");


                // The entry fields start disabled until a claim row is selected.
                enableDanju(false);
                // ChangeInputStatus also sets grpInput and pnlHeJi read-only, which enableDanju
                // leaves as it is.
                ChangeInputStatus(false);

                // The record counters are set once while the grid is still empty, so they start at
                // zero.
                SetGrdRecordNumText();
                ControlCommon.SelectAllText(txtIDCard);
                // Every numeric fee box starts at 0 rather than empty.
                setTxtItem(grpInput);
                // Only the selection column can be edited in the grid; all other cells are
                // read-only.
                ControlCommon.SetAllowEdit(grdExchangeInfo, new string[] { "SelectedColumn" }, true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //设置可输入状态
        private void ChangeInputStatus(bool flag)
        {
            // Called with true before values are written into the fields and with false after, by
            // both row selection and the clear button.
            this.cboHospital.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled= flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;
            txtElectronicInvoice_FEE.Enabled = flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            txtRuYuanRiQi.Enabled = flag;
            txtChuYuanRiQi.Enabled = flag;
            cboInhMode.Enabled = flag;

            // The outside-hospital name can be entered only when the area is 2. In every other
            // case it stays disabled, including when the combo has no selection.
            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2")
            {
                txtOutHospName.Enabled = flag;
            }
            else
            {
                txtOutHospName.Enabled = false;
            }
            this.txtZhuYuanHao.Enabled =flag;
            this.txtBabyCount.Enabled = flag;
            cboDifficult.Enabled = flag;
            // Read-only state on the fee group and the total panel follows the same flag, so the
            // amounts can be changed only while input is allowed.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SetReadOnly(grpInput, !flag, true);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SetReadOnly(pnlHeJi, !flag, true);
        }


        /// <summary>
        /// Turns the bill fields on or off like ChangeInputStatus but leaves the grpInput and
        /// pnlHeJi read-only state as it is.
        /// </summary>
        private void enableDanju(bool flag)
        {
            // Unlike ChangeInputStatus, this never changes the fee group's read-only state. It is
            // used in pairs with it when the form changes state.
            this.cboHospital.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled = flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;
            txtElectronicInvoice_FEE.Enabled = flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            txtRuYuanRiQi.Enabled = flag;
            txtChuYuanRiQi.Enabled = flag;
            cboInhMode.Enabled = flag;

            // This applies the same area-2 rule for the outside-hospital name as
            // ChangeInputStatus.
            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2")
            {
                txtOutHospName.Enabled = flag;
            }
            else
            {
                txtOutHospName.Enabled = false;
            }


            this.txtZhuYuanHao.Enabled = flag;
            this.txtBabyCount.Enabled = flag;
            this.cboDifficult.Enabled = flag;
        }

        //设置医药费信息显示的条数
        private void SetGrdRecordNumText()
        {
            // Fixed header rows are not counted. For example, one fixed row and five data rows
            // give 5.
            txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            // Counts the rows whose SelectedColumn is checked, using their SN values.
            txtSelectedCount.Value = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }

        #region 详细信息输入项事件

        //重置详些输入至0
        private void setTxtItem(Control container)
        {
            // Recursion goes into every non-numeric control. Because pnlHeJi sits inside grpInput,
            // setTxtItem(grpInput) also sets txtSummary to 0. Labels have no children, so the
            // recursion ends there.
            foreach (Control ctr in container.Controls)
            {
                if (ctr is C1NumericEdit)
                {
                    C1NumericEdit txt = (C1NumericEdit)ctr;
                    txt.Value = 0;

                }
                else
                {
                    setTxtItem(ctr);
                }
            }
        }


        //网格编码显示
        private void grdExchangeInfo_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Any cell change, including ticking a SelectedColumn box, recomputes both counters.
            // For example, ticking two of five rows shows 5 and 2.
            SetGrdRecordNumText();
        }

        //显示明细信息
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // Does nothing when the grid holds only header rows.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                return;
            }
            // RowSel is the row the user moved to, and it is read once for all the columns copied
            // below.
            int iRow = grdExchangeInfo.RowSel;
            // A RowSel of 0 is ignored, so no values are read from that row.
            if (iRow == 0)
            {
                return;
            }
            // Fields are unlocked before they are written and relocked at the end of this handler.
            enableDanju(true);

            ChangeInputStatus(true);
            // Unchecking and then calling the handler directly rebinds the short list first, even
            // when the box was already unchecked and no CheckedChanged would fire.
            this.chkShowAllHosp.Checked = false;
            chkShowAllHosp_CheckedChanged(null, null);
            // The row's SN is kept so the detail query below and later actions work on the claim
            // that was clicked.
            sExchangeSN = Convert.ToString(grdExchangeInfo[iRow, "SN"]);
            // The handler is detached while the hospital is set from the grid row, so the area
            // flag is not recomputed from the hospital list here; it is taken from the row's
            // Area_Flag_Code a few lines later.
            cboHospital.SelectedValueChanged -= new EventHandler(cboHospital_SelectedValueChanged);
            if (this.rsMyHospital != null && this.rsMyHospital.Tables.Count > 0 && this.rsMyHospital.Tables[0].Rows.Count > 0)
            {
                // This lookup is tried only when a short list exists. Otherwise SelectedIndex
                // stays at -1 and the full list is used below.
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            }
            // If the row's hospital is not in the short list (or there is no short list), the full
            // list is bound and the value is set again so older or less common hospitals still
            // show.
            if (cboHospital.SelectedIndex <= -1)
            {
                this.chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            }
            cboHospital.SelectedValueChanged += new EventHandler(cboHospital_SelectedValueChanged);
            // Date values arrive as strings from the grid and are handed to the date edits as
            // text.
            txtOccurDate.Value = Convert.ToString(grdExchangeInfo[iRow, "Fee_Date"]);
            this.txtRuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "START_DATE"]);
            this.txtChuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "END_DATE"]);
            
            // This area overrides whatever the hospital handler chose during the rebinding above.
            cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Area_Flag_Code"]);
            txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[iRow, "Charge_No"]);
            txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
            txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
            txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
            txtElectronicInfo_Date.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]);
            txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_FEE"]);
            // Convert.ToInt16 needs the Bill_Count cell to hold a number; a count above 32767
            // would throw.
            txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[iRow, "Bill_Count"]);
            this.txtZhuYuanHao.Value = Convert.ToString(grdExchangeInfo[iRow, "DIAG_INH_NO"]);
            cboInhMode.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "INH_MODE"]);
            // The detail rows are fetched with the SN just stored for this row.
            DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(this.sExchangeSN);
            // The fee boxes are cleared before the detail rows are applied; otherwise amounts from
            // the previously selected claim would stay in items this claim does not have.
            ControlCommon.ClearForm(this.grpInput);
            // The outside-hospital name is shown for any area, but it stays locked here whatever
            // the area is.
            txtOutHospName.Enabled = false;
            txtOutHospName.Value = Convert.ToString(grdExchangeInfo[iRow, "NOMEDI_ORG"]);
            txtBabyCount.Value = Convert.ToString(grdExchangeInfo[iRow, "BABY_COUNT"]);
            cboDifficult.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "IS_DIFFICULT"]);
            // Each detail row fills the one box whose Tag equals its Item code. A claim with no
            // detail rows leaves every fee box empty after the clear above.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drs = ds.Tables[0].Rows;
                foreach (DataRow dr in drs)
                {
                    FillExchangeDetailItemControl(dr, this.grpInput);
                }
            }
            // The total comes from the grid row's Fee_Amnt, not from adding up the item boxes,
            // which is why the fill routine skips txtSummary.
            txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[iRow, "Fee_Amnt"]);
            // The controls are unlocked only while the values are loaded and are locked again at
            // the end, so selecting a row only displays the claim.
            enableDanju(false);
            ChangeInputStatus(false);
        }

        //详细数据显示处理
        private void FillExchangeDetailItemControl(DataRow drItem, Control container)
        {
            // Each call handles one detail row and walks the whole control tree, so a claim with n
            // detail rows makes n passes over every fee box.
            string itemCode = Convert.ToString(drItem["Item"]);
            foreach (Control ctr in container.Controls)
            {
                if (ctr is C1NumericEdit)
                {
                    C1NumericEdit txt = (C1NumericEdit)ctr;
                    // txtSummary has no item code and is filled separately from the claim total.
                    if (!txt.Name.Equals("txtSummary"))
                    {
                        string textTag = Convert.ToString(txt.Tag);
                        if (itemCode.Equals(textTag))
                        {
                            // Boxes that are not matched keep the value they already have. For
                            // example, rows ("0100", 50) then ("0500", 30) first put 50 in
                            // txtXiYaoFei and turn other empty boxes into 0. The second pass sets
                            // txtChuangWeiFei to 30, and txtXiYaoFei keeps its 50.
                            txt.Value = Convert.ToDecimal(drItem["SUM"]);
                        }
                        else
                        {
                            // An empty box becomes 0 and a filled box keeps its value, so earlier
                            // passes are not overwritten.
                            txt.Value = string.IsNullOrEmpty(txt.Value.ToString()) ? 0 : txt.Value;
                        }
                    }
                }
                else
                {
                    // Recursion reaches boxes nested in panels such as pnlHeJi, where only
                    // txtSummary lives and is skipped.
                    FillExchangeDetailItemControl(drItem, ctr);
                }
            }
        }


        #endregion

        //添加全部的医疗机构
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // Checked binds all hospitals; unchecked binds the short list, or no list at all when
            // that list is missing or empty.
            if (chkShowAllHosp.Checked)
            {
                // Rebinding changes the combo's list, and this can raise SelectedValueChanged and
                // so reset the area through the hospital handler.
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
                if (this.rsMyHospital != null && this.rsMyHospital.Tables.Count > 0 && this.rsMyHospital.Tables[0].Rows.Count > 0)
                {
                    ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                }
                else
                {
                    cboHospital.DataSource = null;
                }
            }

            // Runs the key-up matching once after rebinding, so an empty hospital text clears the
            // selection and resets the area to 1.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // The sender is cast, so this handler also works when it is called from code with
            // cboHospital as sender.
            C1.Win.C1List.C1Combo cbo = sender as C1.Win.C1List.C1Combo;
            // Empty text clears the hospital choice and falls back to area 1. Otherwise the typed
            // text is matched against code, name, short name and input-method columns.
            if (string.IsNullOrEmpty(cbo.Text.ToString().Trim()))
            {
                cbo.SelectedIndex = -1;
                // The area value is written as an int here, while other places use the string "1".
                cboLocalOrOtherCities.SelectedValue = 1;
                return;
            }
            if (cbo != null)
            {
                // Matching tries the typed text against all four listed columns of the bound
                // hospital table.
                C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {

            cboLocalOrOtherCities.Enabled = true;
            if (cboHospital.SelectedValue != null)
            {
                // Single quotes are doubled so a code containing a quote cannot break the Select
                // filter expression.
                DataRow[] hospOutRows = this.dvOutHospital.Table.Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                // A hospital found in the outside-hospital list sets the area to 2; any other
                // hospital sets it to 1. The combo is unlocked only while this value is set and is
                // then locked, so users cannot change the area by hand.
                if (hospOutRows.Length > 0)
                {
                    cboLocalOrOtherCities.SelectedValue = 2;
                }
                else
                {
                    cboLocalOrOtherCities.SelectedValue = 1;
                }
            }
            cboLocalOrOtherCities.Enabled = false;
        }

        #region 【清空】按钮 btnClear_Click
        /// <summary>
        /// Resets all identifiers of the current person, claim and approval table so later actions
        /// do not use the previous person's data.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The hospital binding is dropped first, so clearing the text below matches against no
            // list.
            this.cboHospital.DataSource = null;
            sCorpSN = "";
            sPsnSN = "";
            sExchangeSN = "";
            sApproveTableNo = "";

            // Clears every control on the form. The defaults set afterwards then replace whatever
            // ClearForm left in the bill count, area and medical type.
            ControlCommon.ClearForm(this);
            txtBillCount.Value = 0;
            cboLocalOrOtherCities.SelectedValue = "1";
            cboMedicalType.SelectedValue = 21;
            // Action buttons stay disabled until something enables them again, so none of them can
            // act on the cleared person.
            this.btnNew.Enabled = false;
            this.btnDel.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnGenAppTab.Enabled = false;



            // With the grid emptied, the counters written by SetGrdRecordNumText below come out as
            // 0 and 0.
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);

            // The bill fields are unlocked before their defaults are written and locked again
            // afterwards, leaving the form in the same read-only state as after loading.
            enableDanju(true);
            ClearExchangeInfoData();

            ChangeInputStatus(false);

            enableDanju(false);
            SetGrdRecordNumText();

            //合计
            this.SetBillCountAndFeeAmntSumValues("notPerPay");
        }

        //清空就诊信息
        private void ClearExchangeInfoData()
        {
            // Defaults used for a fresh bill: a bill count of 1, area 1, a baby count of 1, and
            // not a difficult birth.
            cboHospital.Text = "";
            // The settlement date is set to null, which empties the date edit.
            txtOccurDate.Value = null;
            txtDanJuHao.Value = "";
            txtElectronicInvoice_CODE.Value = "";
            txtElectronicInvoice_FEE.Value = "";
            txtElectronicInvoice_NO.Value = "";
            txtElectronicInfo_Check.Value ="";
            txtElectronicInfo_Date.Value = "";
            // A fresh bill starts at one bill, although btnClear_Click sets 0 just before calling
            // this.
            txtBillCount.Value = 1;
            cboLocalOrOtherCities.SelectedValue = "1";
            txtOutHospName.Value = "";
            this.txtRuYuanRiQi.Value ="";
            this.txtChuYuanRiQi.Value ="";
            cboInhMode.Text = "";
            txtZhuYuanHao.Text = "";
            this.txtBabyCount.Value ="1";
            this.cboDifficult.SelectedValue ="0";
            // Runs last so the fee boxes under grpInput are cleared after the bill fields are
            // reset.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearForm(grpInput);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates every control, docks the search group at the top, the buttons at the bottom and
        /// the split container in between, then wires the events. The grid columns are defined by
        /// name in ColumnInfo, and those names are what the handlers use to read cells. Load is
        /// attached last, so binding runs only after every control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label8 = new System.Windows.Forms.Label();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtZhuYuanHao = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.lblHeJi = new System.Windows.Forms.Label();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.lblKongTiaoFei = new System.Windows.Forms.Label();
            this.lblPeiChuangFei = new System.Windows.Forms.Label();
            this.lblQuNuanFei = new System.Windows.Forms.Label();
            this.lblMaZuiFei = new System.Windows.Forms.Label();
            this.lblJieShengFei = new System.Windows.Forms.Label();
            this.lblZhenLiaoFei = new System.Windows.Forms.Label();
            this.lblHuLiFei = new System.Windows.Forms.Label();
            this.lblShuYangFei = new System.Windows.Forms.Label();
            this.lblShuXueFei = new System.Windows.Forms.Label();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.lblShouShuFei = new System.Windows.Forms.Label();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.lblChuangWeiFei = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtKongTiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtPeiChuangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtQuNuanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtMaZuiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJieShengFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhenLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuLiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuYangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuXueFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuaYanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShouShuFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJianChaFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongCaoYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongChengYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtXiYaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtChuangWeiFei = new C1.Win.C1Input.C1NumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCountDetail = new C1.Win.C1Input.C1TextBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.grpExchangeList = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboInhMode = new C1.Win.C1List.C1Combo();
            this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cboDifficult = new C1.Win.C1List.C1Combo();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBabyCount = new C1.Win.C1Input.C1TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtYiShiFei = new C1.Win.C1Input.C1NumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.lblMedType = new System.Windows.Forms.Label();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCorp = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.txtOutHospName = new C1.Win.C1Input.C1TextBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.pnlHeJi = new System.Windows.Forms.Panel();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.splitContainer1);
            // groupSearch
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.TabIndex = 1;
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Size = new System.Drawing.Size(900, 80);
            this.groupSearch.Text = "查询条件";
            this.Controls.Add(this.groupSearch);
            // pnlButtons
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 2;
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Size = new System.Drawing.Size(900, 45);
            this.Controls.Add(this.pnlButtons);
            this.splitContainer1.SplitterDistance = 330;
            // grpExchangeList
            this.grpExchangeList.Name = "grpExchangeList";
            this.grpExchangeList.TabIndex = 3;
            this.splitContainer1.Panel1.Controls.Add(this.grpExchangeList);
            this.grpExchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeList.Text = "交易信息";
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 4;
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(900, 62);
            // grdExchangeInfo
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.TabIndex = 5;
            this.grpExchangeList.Controls.Add(this.grdExchangeInfo);
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.ColumnInfo = "25,1,0,0,0,85,Columns:0{Width:20;}\t1{Name:\"SelectedColumn\";Caption:\"选择\";Width:40;DataType:System.Boolean;}\t2{Name:\"SN\";Caption:\"交易流水号\";Visible:False;AllowEditing:False;}\t3{Name:\"MEDI_ORG\";Caption:\"医疗机构编码\";Visible:False;AllowEditing:False;}\t4{Name:\"MEDI_ORG_NAME\";Caption:\"定点医疗机构\";Width:150;AllowEditing:False;}\t5{Name:\"NOMEDI_ORG\";Caption:\"外埠医院名称\";Width:120;AllowEditing:False;}\t6{Name:\"AREA_FLAG_CODE\";Caption:\"本埠/外埠编码\";Visible:False;AllowEditing:False;}\t7{Name:\"AREA_FLAG\";Caption:\"本埠/外埠\";Width:70;AllowEditing:False;}\t8{Name:\"DIAG_INH_NO\";Caption:\"住院号\";Width:80;AllowEditing:False;}\t9{Name:\"CHARGE_NO\";Caption:\"单据号\";Width:90;AllowEditing:False;}\t10{Name:\"FEE_DATE\";Caption:\"结账日期\";Width:80;AllowEditing:False;}\t11{Name:\"START_DATE\";Caption:\"入院日期\";Width:80;AllowEditing:False;}\t12{Name:\"END_DATE\";Caption:\"出院日期\";Width:80;AllowEditing:False;}\t13{Name:\"INH_MODE\";Caption:\"出院方式编码\";Visible:False;AllowEditing:False;}\t14{Name:\"INH_MODE_NAME\";Caption:\"出院方式\";Width:70;AllowEditing:False;}\t15{Name:\"BABY_COUNT\";Caption:\"胎儿数\";Width:50;AllowEditing:False;}\t16{Name:\"IS_DIFFICULT\";Caption:\"是否难产\";Visible:False;AllowEditing:False;}\t17{Name:\"BILL_COUNT\";Caption:\"单据张数\";Width:60;AllowEditing:False;}\t18{Name:\"FEE_AMNT\";Caption:\"金额\";Width:80;AllowEditing:False;}\t19{Name:\"APPROVE_TAB_NO\";Caption:\"申报表号\";Width:80;AllowEditing:False;}\t20{Name:\"ELECTRONICINVOICE_CODE\";Caption:\"电子发票代码\";Width:90;AllowEditing:False;}\t21{Name:\"ELECTRONICINVOICE_NO\";Caption:\"电子发票号码\";Width:90;AllowEditing:False;}\t22{Name:\"ELECTRONICINVOICE_FEE\";Caption:\"电子发票金额\";Width:80;AllowEditing:False;}\t23{Name:\"ELECTRONICINVOICE_DATE\";Caption:\"开票日期\";Width:80;AllowEditing:False;}\t24{Name:\"ELECTRONICINVOICE_CHECK\";Caption:\"电子发票校验码\";Width:90;AllowEditing:False;}\t";
            // panel3
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 6;
            this.grpExchangeList.Controls.Add(this.panel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Size = new System.Drawing.Size(900, 32);
            // grpInput
            this.grpInput.Name = "grpInput";
            this.grpInput.TabIndex = 7;
            this.splitContainer1.Panel2.Controls.Add(this.grpInput);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Text = "费用录入";
            // grpBillInfo
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.TabIndex = 8;
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Size = new System.Drawing.Size(900, 245);
            this.grpBillInfo.Text = "单据信息";
            // pnlHeJi
            this.pnlHeJi.Name = "pnlHeJi";
            this.pnlHeJi.TabIndex = 9;
            this.grpInput.Controls.Add(this.pnlHeJi);
            this.pnlHeJi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeJi.Size = new System.Drawing.Size(900, 35);
            // lblIDCard
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.TabIndex = 10;
            this.groupSearch.Controls.Add(this.lblIDCard);
            this.lblIDCard.Text = "公民身份号码";
            this.lblIDCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIDCard.Location = new System.Drawing.Point(8, 20);
            this.lblIDCard.Size = new System.Drawing.Size(90, 21);
            // txtIDCard
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.TabIndex = 11;
            this.txtIDCard.MaxLength = 18;
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.txtIDCard.Location = new System.Drawing.Point(102, 20);
            this.txtIDCard.Size = new System.Drawing.Size(170, 21);
            // lblName
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 12;
            this.groupSearch.Controls.Add(this.lblName);
            this.lblName.Text = "姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.Location = new System.Drawing.Point(288, 20);
            this.lblName.Size = new System.Drawing.Size(90, 21);
            // txtName
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 13;
            this.txtName.ReadOnly = true;
            this.txtName.MaxLength = 20;
            this.groupSearch.Controls.Add(this.txtName);
            this.txtName.Location = new System.Drawing.Point(382, 20);
            this.txtName.Size = new System.Drawing.Size(170, 21);
            // lblSex
            this.lblSex.Name = "lblSex";
            this.lblSex.TabIndex = 14;
            this.groupSearch.Controls.Add(this.lblSex);
            this.lblSex.Text = "性别";
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSex.Location = new System.Drawing.Point(568, 20);
            this.lblSex.Size = new System.Drawing.Size(90, 21);
            // cboSex
            this.cboSex.Name = "cboSex";
            this.cboSex.TabIndex = 15;
            this.cboSex.MaxLength = 32767;
            this.groupSearch.Controls.Add(this.cboSex);
            this.cboSex.Location = new System.Drawing.Point(662, 20);
            this.cboSex.Size = new System.Drawing.Size(170, 21);
            // lblCorp
            this.lblCorp.Name = "lblCorp";
            this.lblCorp.TabIndex = 16;
            this.groupSearch.Controls.Add(this.lblCorp);
            this.lblCorp.Text = "单位";
            this.lblCorp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCorp.Location = new System.Drawing.Point(8, 47);
            this.lblCorp.Size = new System.Drawing.Size(90, 21);
            // cboCorp
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.TabIndex = 17;
            this.cboCorp.MaxLength = 32767;
            this.groupSearch.Controls.Add(this.cboCorp);
            this.cboCorp.Location = new System.Drawing.Point(102, 47);
            this.cboCorp.Size = new System.Drawing.Size(170, 21);
            // lblMedType
            this.lblMedType.Name = "lblMedType";
            this.lblMedType.TabIndex = 18;
            this.groupSearch.Controls.Add(this.lblMedType);
            this.lblMedType.Text = "医疗类别";
            this.lblMedType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMedType.Location = new System.Drawing.Point(288, 47);
            this.lblMedType.Size = new System.Drawing.Size(90, 21);
            // cboMedicalType
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.TabIndex = 19;
            this.cboMedicalType.ReadOnly = true;
            this.cboMedicalType.MaxLength = 32767;
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.cboMedicalType.Location = new System.Drawing.Point(382, 47);
            this.cboMedicalType.Size = new System.Drawing.Size(170, 21);
            // label2
            this.label2.Name = "label2";
            this.label2.TabIndex = 20;
            this.grpBillInfo.Controls.Add(this.label2);
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Size = new System.Drawing.Size(95, 21);
            // cboHospital
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.TabIndex = 21;
            this.cboHospital.MaxLength = 32767;
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.cboHospital.Location = new System.Drawing.Point(107, 20);
            this.cboHospital.Size = new System.Drawing.Size(180, 21);
            // chkShowAllHosp
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.TabIndex = 22;
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.chkShowAllHosp.Location = new System.Drawing.Point(397, 20);
            this.chkShowAllHosp.Size = new System.Drawing.Size(180, 21);
            // label3
            this.label3.Name = "label3";
            this.label3.TabIndex = 23;
            this.grpBillInfo.Controls.Add(this.label3);
            this.label3.Text = "结账日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(8, 47);
            this.label3.Size = new System.Drawing.Size(95, 21);
            // txtOccurDate
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.TabIndex = 24;
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.txtOccurDate.Location = new System.Drawing.Point(107, 47);
            this.txtOccurDate.Size = new System.Drawing.Size(180, 21);
            // label6
            this.label6.Name = "label6";
            this.label6.TabIndex = 25;
            this.grpBillInfo.Controls.Add(this.label6);
            this.label6.Text = "单据号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(298, 47);
            this.label6.Size = new System.Drawing.Size(95, 21);
            // txtDanJuHao
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.TabIndex = 26;
            this.txtDanJuHao.MaxLength = 20;
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.txtDanJuHao.Location = new System.Drawing.Point(397, 47);
            this.txtDanJuHao.Size = new System.Drawing.Size(180, 21);
            // label4
            this.label4.Name = "label4";
            this.label4.TabIndex = 27;
            this.grpBillInfo.Controls.Add(this.label4);
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(8, 74);
            this.label4.Size = new System.Drawing.Size(95, 21);
            // cboLocalOrOtherCities
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.TabIndex = 28;
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(107, 74);
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(180, 21);
            // label7
            this.label7.Name = "label7";
            this.label7.TabIndex = 29;
            this.grpBillInfo.Controls.Add(this.label7);
            this.label7.Text = "外埠医院名称";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(298, 74);
            this.label7.Size = new System.Drawing.Size(95, 21);
            // txtOutHospName
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.TabIndex = 30;
            this.txtOutHospName.MaxLength = 100;
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.txtOutHospName.Location = new System.Drawing.Point(397, 74);
            this.txtOutHospName.Size = new System.Drawing.Size(180, 21);
            // label5
            this.label5.Name = "label5";
            this.label5.TabIndex = 31;
            this.grpBillInfo.Controls.Add(this.label5);
            this.label5.Text = "单据张数";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(8, 101);
            this.label5.Size = new System.Drawing.Size(95, 21);
            // txtBillCount
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.TabIndex = 32;
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.NullText = "0";
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.txtBillCount.Location = new System.Drawing.Point(107, 101);
            this.txtBillCount.Size = new System.Drawing.Size(180, 21);
            // label8
            this.label8.Name = "label8";
            this.label8.TabIndex = 33;
            this.grpBillInfo.Controls.Add(this.label8);
            this.label8.Text = "住院号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(298, 101);
            this.label8.Size = new System.Drawing.Size(95, 21);
            // txtZhuYuanHao
            this.txtZhuYuanHao.Name = "txtZhuYuanHao";
            this.txtZhuYuanHao.TabIndex = 34;
            this.txtZhuYuanHao.MaxLength = 20;
            this.grpBillInfo.Controls.Add(this.txtZhuYuanHao);
            this.txtZhuYuanHao.Location = new System.Drawing.Point(397, 101);
            this.txtZhuYuanHao.Size = new System.Drawing.Size(180, 21);
            // label9
            this.label9.Name = "label9";
            this.label9.TabIndex = 35;
            this.grpBillInfo.Controls.Add(this.label9);
            this.label9.Text = "入院日期";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Location = new System.Drawing.Point(8, 128);
            this.label9.Size = new System.Drawing.Size(95, 21);
            // txtRuYuanRiQi
            this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
            this.txtRuYuanRiQi.TabIndex = 36;
            this.txtRuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtRuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpBillInfo.Controls.Add(this.txtRuYuanRiQi);
            this.txtRuYuanRiQi.Location = new System.Drawing.Point(107, 128);
            this.txtRuYuanRiQi.Size = new System.Drawing.Size(180, 21);
            // label10
            this.label10.Name = "label10";
            this.label10.TabIndex = 37;
            this.grpBillInfo.Controls.Add(this.label10);
            this.label10.Text = "出院日期";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Location = new System.Drawing.Point(298, 128);
            this.label10.Size = new System.Drawing.Size(95, 21);
            // txtChuYuanRiQi
            this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
            this.txtChuYuanRiQi.TabIndex = 38;
            this.txtChuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtChuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpBillInfo.Controls.Add(this.txtChuYuanRiQi);
            this.txtChuYuanRiQi.Location = new System.Drawing.Point(397, 128);
            this.txtChuYuanRiQi.Size = new System.Drawing.Size(180, 21);
            // label12
            this.label12.Name = "label12";
            this.label12.TabIndex = 39;
            this.grpBillInfo.Controls.Add(this.label12);
            this.label12.Text = "出院方式";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(8, 155);
            this.label12.Size = new System.Drawing.Size(95, 21);
            // cboInhMode
            this.cboInhMode.Name = "cboInhMode";
            this.cboInhMode.TabIndex = 40;
            this.cboInhMode.MaxLength = 32767;
            this.grpBillInfo.Controls.Add(this.cboInhMode);
            this.cboInhMode.Location = new System.Drawing.Point(107, 155);
            this.cboInhMode.Size = new System.Drawing.Size(180, 21);
            // label14
            this.label14.Name = "label14";
            this.label14.TabIndex = 41;
            this.grpBillInfo.Controls.Add(this.label14);
            this.label14.Text = "是否难产";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Location = new System.Drawing.Point(298, 155);
            this.label14.Size = new System.Drawing.Size(95, 21);
            // cboDifficult
            this.cboDifficult.Name = "cboDifficult";
            this.cboDifficult.TabIndex = 42;
            this.grpBillInfo.Controls.Add(this.cboDifficult);
            this.cboDifficult.Location = new System.Drawing.Point(397, 155);
            this.cboDifficult.Size = new System.Drawing.Size(180, 21);
            // label15
            this.label15.Name = "label15";
            this.label15.TabIndex = 43;
            this.grpBillInfo.Controls.Add(this.label15);
            this.label15.Text = "胎儿数";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Location = new System.Drawing.Point(8, 182);
            this.label15.Size = new System.Drawing.Size(95, 21);
            // txtBabyCount
            this.txtBabyCount.Name = "txtBabyCount";
            this.txtBabyCount.TabIndex = 44;
            this.grpBillInfo.Controls.Add(this.txtBabyCount);
            this.txtBabyCount.Location = new System.Drawing.Point(107, 182);
            this.txtBabyCount.Size = new System.Drawing.Size(180, 21);
            // label16
            this.label16.Name = "label16";
            this.label16.TabIndex = 45;
            this.grpBillInfo.Controls.Add(this.label16);
            this.label16.Text = "电子发票金额";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Location = new System.Drawing.Point(298, 182);
            this.label16.Size = new System.Drawing.Size(95, 21);
            // txtElectronicInvoice_FEE
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.TabIndex = 46;
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_FEE);
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(397, 182);
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(180, 21);
            // label63
            this.label63.Name = "label63";
            this.label63.TabIndex = 47;
            this.grpBillInfo.Controls.Add(this.label63);
            this.label63.Text = "电子发票代码";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label63.Location = new System.Drawing.Point(8, 209);
            this.label63.Size = new System.Drawing.Size(95, 21);
            // txtElectronicInvoice_CODE
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.TabIndex = 48;
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(107, 209);
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(180, 21);
            // label42
            this.label42.Name = "label42";
            this.label42.TabIndex = 49;
            this.grpBillInfo.Controls.Add(this.label42);
            this.label42.Text = "电子发票号码";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label42.Location = new System.Drawing.Point(298, 209);
            this.label42.Size = new System.Drawing.Size(95, 21);
            // txtElectronicInvoice_NO
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.TabIndex = 50;
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(397, 209);
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(180, 21);
            // label43
            this.label43.Name = "label43";
            this.label43.TabIndex = 51;
            this.grpBillInfo.Controls.Add(this.label43);
            this.label43.Text = "电子发票校验码";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label43.Location = new System.Drawing.Point(8, 236);
            this.label43.Size = new System.Drawing.Size(95, 21);
            // txtElectronicInfo_Check
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.TabIndex = 52;
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(107, 236);
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(180, 21);
            // label18
            this.label18.Name = "label18";
            this.label18.TabIndex = 53;
            this.grpBillInfo.Controls.Add(this.label18);
            this.label18.Text = "开票日期";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Location = new System.Drawing.Point(298, 236);
            this.label18.Size = new System.Drawing.Size(95, 21);
            // txtElectronicInfo_Date
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.TabIndex = 54;
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(397, 236);
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(180, 21);
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            // lblChuangWeiFei
            this.lblChuangWeiFei.Name = "lblChuangWeiFei";
            this.lblChuangWeiFei.TabIndex = 55;
            this.grpInput.Controls.Add(this.lblChuangWeiFei);
            this.lblChuangWeiFei.Text = "床位费";
            this.lblChuangWeiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChuangWeiFei.Location = new System.Drawing.Point(8, 20);
            this.lblChuangWeiFei.Size = new System.Drawing.Size(70, 21);
            // txtChuangWeiFei
            this.txtChuangWeiFei.Name = "txtChuangWeiFei";
            this.txtChuangWeiFei.TabIndex = 56;
            this.txtChuangWeiFei.Tag = "0500";
            this.txtChuangWeiFei.CustomFormat = "#######0.00";
            this.txtChuangWeiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtChuangWeiFei);
            this.txtChuangWeiFei.Location = new System.Drawing.Point(82, 20);
            this.txtChuangWeiFei.Size = new System.Drawing.Size(100, 21);
            // lblXiYaoFei
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.TabIndex = 57;
            this.grpInput.Controls.Add(this.lblXiYaoFei);
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXiYaoFei.Location = new System.Drawing.Point(198, 20);
            this.lblXiYaoFei.Size = new System.Drawing.Size(70, 21);
            // txtXiYaoFei
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.TabIndex = 58;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtXiYaoFei);
            this.txtXiYaoFei.Location = new System.Drawing.Point(272, 20);
            this.txtXiYaoFei.Size = new System.Drawing.Size(100, 21);
            // lblZhongChengYao
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.TabIndex = 59;
            this.grpInput.Controls.Add(this.lblZhongChengYao);
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZhongChengYao.Location = new System.Drawing.Point(388, 20);
            this.lblZhongChengYao.Size = new System.Drawing.Size(70, 21);
            // txtZhongChengYao
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.TabIndex = 60;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtZhongChengYao);
            this.txtZhongChengYao.Location = new System.Drawing.Point(462, 20);
            this.txtZhongChengYao.Size = new System.Drawing.Size(100, 21);
            // lblZhongCaoYao
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.TabIndex = 61;
            this.grpInput.Controls.Add(this.lblZhongCaoYao);
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(8, 47);
            this.lblZhongCaoYao.Size = new System.Drawing.Size(70, 21);
            // txtZhongCaoYao
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.TabIndex = 62;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtZhongCaoYao);
            this.txtZhongCaoYao.Location = new System.Drawing.Point(82, 47);
            this.txtZhongCaoYao.Size = new System.Drawing.Size(100, 21);
            // lblJianChaFei
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.TabIndex = 63;
            this.grpInput.Controls.Add(this.lblJianChaFei);
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblJianChaFei.Location = new System.Drawing.Point(198, 47);
            this.lblJianChaFei.Size = new System.Drawing.Size(70, 21);
            // txtJianChaFei
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.TabIndex = 64;
            this.txtJianChaFei.Tag = "0710";
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtJianChaFei);
            this.txtJianChaFei.Location = new System.Drawing.Point(272, 47);
            this.txtJianChaFei.Size = new System.Drawing.Size(100, 21);
            // lblShouShuFei
            this.lblShouShuFei.Name = "lblShouShuFei";
            this.lblShouShuFei.TabIndex = 65;
            this.grpInput.Controls.Add(this.lblShouShuFei);
            this.lblShouShuFei.Text = "手术费";
            this.lblShouShuFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShouShuFei.Location = new System.Drawing.Point(388, 47);
            this.lblShouShuFei.Size = new System.Drawing.Size(70, 21);
            // txtShouShuFei
            this.txtShouShuFei.Name = "txtShouShuFei";
            this.txtShouShuFei.TabIndex = 66;
            this.txtShouShuFei.Tag = "0900";
            this.txtShouShuFei.CustomFormat = "#######0.00";
            this.txtShouShuFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtShouShuFei);
            this.txtShouShuFei.Location = new System.Drawing.Point(462, 47);
            this.txtShouShuFei.Size = new System.Drawing.Size(100, 21);
            // lblZhenLiaoFei
            this.lblZhenLiaoFei.Name = "lblZhenLiaoFei";
            this.lblZhenLiaoFei.TabIndex = 67;
            this.grpInput.Controls.Add(this.lblZhenLiaoFei);
            this.lblZhenLiaoFei.Text = "诊疗费";
            this.lblZhenLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZhenLiaoFei.Location = new System.Drawing.Point(8, 74);
            this.lblZhenLiaoFei.Size = new System.Drawing.Size(70, 21);
            // txtZhenLiaoFei
            this.txtZhenLiaoFei.Name = "txtZhenLiaoFei";
            this.txtZhenLiaoFei.TabIndex = 68;
            this.txtZhenLiaoFei.Tag = "0601";
            this.txtZhenLiaoFei.CustomFormat = "#######0.00";
            this.txtZhenLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtZhenLiaoFei);
            this.txtZhenLiaoFei.Location = new System.Drawing.Point(82, 74);
            this.txtZhenLiaoFei.Size = new System.Drawing.Size(100, 21);
            // lblHuaYanFei
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.TabIndex = 69;
            this.grpInput.Controls.Add(this.lblHuaYanFei);
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHuaYanFei.Location = new System.Drawing.Point(198, 74);
            this.lblHuaYanFei.Size = new System.Drawing.Size(70, 21);
            // txtHuaYanFei
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.TabIndex = 70;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtHuaYanFei);
            this.txtHuaYanFei.Location = new System.Drawing.Point(272, 74);
            this.txtHuaYanFei.Size = new System.Drawing.Size(100, 21);
            // lblShuXueFei
            this.lblShuXueFei.Name = "lblShuXueFei";
            this.lblShuXueFei.TabIndex = 71;
            this.grpInput.Controls.Add(this.lblShuXueFei);
            this.lblShuXueFei.Text = "输血费";
            this.lblShuXueFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShuXueFei.Location = new System.Drawing.Point(388, 74);
            this.lblShuXueFei.Size = new System.Drawing.Size(70, 21);
            // txtShuXueFei
            this.txtShuXueFei.Name = "txtShuXueFei";
            this.txtShuXueFei.TabIndex = 72;
            this.txtShuXueFei.Tag = "0815";
            this.txtShuXueFei.CustomFormat = "#######0.00";
            this.txtShuXueFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtShuXueFei);
            this.txtShuXueFei.Location = new System.Drawing.Point(462, 74);
            this.txtShuXueFei.Size = new System.Drawing.Size(100, 21);
            // lblShuYangFei
            this.lblShuYangFei.Name = "lblShuYangFei";
            this.lblShuYangFei.TabIndex = 73;
            this.grpInput.Controls.Add(this.lblShuYangFei);
            this.lblShuYangFei.Text = "输氧费";
            this.lblShuYangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShuYangFei.Location = new System.Drawing.Point(8, 101);
            this.lblShuYangFei.Size = new System.Drawing.Size(70, 21);
            // txtShuYangFei
            this.txtShuYangFei.Name = "txtShuYangFei";
            this.txtShuYangFei.TabIndex = 74;
            this.txtShuYangFei.Tag = "0816";
            this.txtShuYangFei.CustomFormat = "#######0.00";
            this.txtShuYangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtShuYangFei);
            this.txtShuYangFei.Location = new System.Drawing.Point(82, 101);
            this.txtShuYangFei.Size = new System.Drawing.Size(100, 21);
            // lblJieShengFei
            this.lblJieShengFei.Name = "lblJieShengFei";
            this.lblJieShengFei.TabIndex = 75;
            this.grpInput.Controls.Add(this.lblJieShengFei);
            this.lblJieShengFei.Text = "接生费";
            this.lblJieShengFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblJieShengFei.Location = new System.Drawing.Point(198, 101);
            this.lblJieShengFei.Size = new System.Drawing.Size(70, 21);
            // txtJieShengFei
            this.txtJieShengFei.Name = "txtJieShengFei";
            this.txtJieShengFei.TabIndex = 76;
            this.txtJieShengFei.Tag = "9991";
            this.txtJieShengFei.CustomFormat = "#######0.00";
            this.txtJieShengFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtJieShengFei);
            this.txtJieShengFei.Location = new System.Drawing.Point(272, 101);
            this.txtJieShengFei.Size = new System.Drawing.Size(100, 21);
            // lblMaZuiFei
            this.lblMaZuiFei.Name = "lblMaZuiFei";
            this.lblMaZuiFei.TabIndex = 77;
            this.grpInput.Controls.Add(this.lblMaZuiFei);
            this.lblMaZuiFei.Text = "麻醉费";
            this.lblMaZuiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMaZuiFei.Location = new System.Drawing.Point(388, 101);
            this.lblMaZuiFei.Size = new System.Drawing.Size(70, 21);
            // txtMaZuiFei
            this.txtMaZuiFei.Name = "txtMaZuiFei";
            this.txtMaZuiFei.TabIndex = 78;
            this.txtMaZuiFei.Tag = "0930";
            this.txtMaZuiFei.CustomFormat = "#######0.00";
            this.txtMaZuiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtMaZuiFei);
            this.txtMaZuiFei.Location = new System.Drawing.Point(462, 101);
            this.txtMaZuiFei.Size = new System.Drawing.Size(100, 21);
            // lblQuNuanFei
            this.lblQuNuanFei.Name = "lblQuNuanFei";
            this.lblQuNuanFei.TabIndex = 79;
            this.grpInput.Controls.Add(this.lblQuNuanFei);
            this.lblQuNuanFei.Text = "取暖费";
            this.lblQuNuanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQuNuanFei.Location = new System.Drawing.Point(8, 128);
            this.lblQuNuanFei.Size = new System.Drawing.Size(70, 21);
            // txtQuNuanFei
            this.txtQuNuanFei.Name = "txtQuNuanFei";
            this.txtQuNuanFei.TabIndex = 80;
            this.txtQuNuanFei.Tag = "9901";
            this.txtQuNuanFei.CustomFormat = "#######0.00";
            this.txtQuNuanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtQuNuanFei);
            this.txtQuNuanFei.Location = new System.Drawing.Point(82, 128);
            this.txtQuNuanFei.Size = new System.Drawing.Size(100, 21);
            // lblHuLiFei
            this.lblHuLiFei.Name = "lblHuLiFei";
            this.lblHuLiFei.TabIndex = 81;
            this.grpInput.Controls.Add(this.lblHuLiFei);
            this.lblHuLiFei.Text = "护理费";
            this.lblHuLiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHuLiFei.Location = new System.Drawing.Point(198, 128);
            this.lblHuLiFei.Size = new System.Drawing.Size(70, 21);
            // txtHuLiFei
            this.txtHuLiFei.Name = "txtHuLiFei";
            this.txtHuLiFei.TabIndex = 82;
            this.txtHuLiFei.Tag = "1100";
            this.txtHuLiFei.CustomFormat = "#######0.00";
            this.txtHuLiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtHuLiFei);
            this.txtHuLiFei.Location = new System.Drawing.Point(272, 128);
            this.txtHuLiFei.Size = new System.Drawing.Size(100, 21);
            // lblQiTa
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.TabIndex = 83;
            this.grpInput.Controls.Add(this.lblQiTa);
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQiTa.Location = new System.Drawing.Point(388, 128);
            this.lblQiTa.Size = new System.Drawing.Size(70, 21);
            // txtQiTa
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.TabIndex = 84;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtQiTa);
            this.txtQiTa.Location = new System.Drawing.Point(462, 128);
            this.txtQiTa.Size = new System.Drawing.Size(100, 21);
            // lblPeiChuangFei
            this.lblPeiChuangFei.Name = "lblPeiChuangFei";
            this.lblPeiChuangFei.TabIndex = 85;
            this.grpInput.Controls.Add(this.lblPeiChuangFei);
            this.lblPeiChuangFei.Text = "陪床费";
            this.lblPeiChuangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPeiChuangFei.Location = new System.Drawing.Point(8, 155);
            this.lblPeiChuangFei.Size = new System.Drawing.Size(70, 21);
            // txtPeiChuangFei
            this.txtPeiChuangFei.Name = "txtPeiChuangFei";
            this.txtPeiChuangFei.TabIndex = 86;
            this.txtPeiChuangFei.Tag = "9902";
            this.txtPeiChuangFei.CustomFormat = "#######0.00";
            this.txtPeiChuangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtPeiChuangFei);
            this.txtPeiChuangFei.Location = new System.Drawing.Point(82, 155);
            this.txtPeiChuangFei.Size = new System.Drawing.Size(100, 21);
            // lblKongTiaoFei
            this.lblKongTiaoFei.Name = "lblKongTiaoFei";
            this.lblKongTiaoFei.TabIndex = 87;
            this.grpInput.Controls.Add(this.lblKongTiaoFei);
            this.lblKongTiaoFei.Text = "空调费";
            this.lblKongTiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKongTiaoFei.Location = new System.Drawing.Point(198, 155);
            this.lblKongTiaoFei.Size = new System.Drawing.Size(70, 21);
            // txtKongTiaoFei
            this.txtKongTiaoFei.Name = "txtKongTiaoFei";
            this.txtKongTiaoFei.TabIndex = 88;
            this.txtKongTiaoFei.Tag = "9993";
            this.txtKongTiaoFei.CustomFormat = "#######0.00";
            this.txtKongTiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtKongTiaoFei);
            this.txtKongTiaoFei.Location = new System.Drawing.Point(272, 155);
            this.txtKongTiaoFei.Size = new System.Drawing.Size(100, 21);
            // lblCaiLiaoFei
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.TabIndex = 89;
            this.grpInput.Controls.Add(this.lblCaiLiaoFei);
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(388, 155);
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(70, 21);
            // txtCaiLiaoFei
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.TabIndex = 90;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtCaiLiaoFei);
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(462, 155);
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(100, 21);
            // lblZhiLiaoFei
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.TabIndex = 91;
            this.grpInput.Controls.Add(this.lblZhiLiaoFei);
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(8, 182);
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(70, 21);
            // txtZhiLiaoFei
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.TabIndex = 92;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.grpInput.Controls.Add(this.txtZhiLiaoFei);
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(82, 182);
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(100, 21);
            // label17
            this.label17.Name = "label17";
            this.label17.TabIndex = 93;
            this.grpInput.Controls.Add(this.label17);
            this.label17.Text = "医事服务费";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Location = new System.Drawing.Point(198, 182);
            this.label17.Size = new System.Drawing.Size(70, 21);
            // txtYiShiFei
            this.txtYiShiFei.Name = "txtYiShiFei";
            this.txtYiShiFei.TabIndex = 94;
            this.grpInput.Controls.Add(this.txtYiShiFei);
            this.txtYiShiFei.Location = new System.Drawing.Point(272, 182);
            this.txtYiShiFei.Size = new System.Drawing.Size(100, 21);
            // lblHeJi
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.TabIndex = 95;
            this.pnlHeJi.Controls.Add(this.lblHeJi);
            this.lblHeJi.Text = "合计（快捷键：+）";
            this.lblHeJi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeJi.Location = new System.Drawing.Point(8, 7);
            this.lblHeJi.Size = new System.Drawing.Size(110, 21);
            // txtSummary
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.TabIndex = 96;
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.MaxLength = 12;
            this.txtSummary.NullText = "0";
            this.pnlHeJi.Controls.Add(this.txtSummary);
            this.txtSummary.Location = new System.Drawing.Point(122, 7);
            this.txtSummary.Size = new System.Drawing.Size(200, 21);
            // label35
            this.label35.Name = "label35";
            this.label35.TabIndex = 97;
            this.panel3.Controls.Add(this.label35);
            this.label35.Text = "共";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Location = new System.Drawing.Point(8, 5);
            this.label35.Size = new System.Drawing.Size(45, 21);
            // txtCountDetail
            this.txtCountDetail.Name = "txtCountDetail";
            this.txtCountDetail.TabIndex = 98;
            this.txtCountDetail.ReadOnly = true;
            this.panel3.Controls.Add(this.txtCountDetail);
            this.txtCountDetail.Location = new System.Drawing.Point(57, 5);
            this.txtCountDetail.Size = new System.Drawing.Size(60, 21);
            // label36
            this.label36.Name = "label36";
            this.label36.TabIndex = 99;
            this.panel3.Controls.Add(this.label36);
            this.label36.Text = "条,选择";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label36.Location = new System.Drawing.Point(128, 5);
            this.label36.Size = new System.Drawing.Size(45, 21);
            // txtSelectedCount
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.TabIndex = 100;
            this.txtSelectedCount.ReadOnly = true;
            this.panel3.Controls.Add(this.txtSelectedCount);
            this.txtSelectedCount.Location = new System.Drawing.Point(177, 5);
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            // label39
            this.label39.Name = "label39";
            this.label39.TabIndex = 101;
            this.panel3.Controls.Add(this.label39);
            this.label39.Text = "条";
            this.label39.Location = new System.Drawing.Point(248, 5);
            this.label39.Size = new System.Drawing.Size(20, 21);
            // chkSelectedAll
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.TabIndex = 102;
            this.panel3.Controls.Add(this.chkSelectedAll);
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.Location = new System.Drawing.Point(270, 5);
            this.chkSelectedAll.Size = new System.Drawing.Size(60, 21);
            // label37
            this.label37.Name = "label37";
            this.label37.TabIndex = 103;
            this.panel1.Controls.Add(this.label37);
            this.label37.Text = "单据张数合计";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label37.Location = new System.Drawing.Point(8, 6);
            this.label37.Size = new System.Drawing.Size(100, 21);
            // txtBillCountSum
            this.txtBillCountSum.Name = "txtBillCountSum";
            this.txtBillCountSum.TabIndex = 104;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.CustomFormat = "######0";
            this.txtBillCountSum.ReadOnly = true;
            this.txtBillCountSum.MaxLength = 12;
            this.txtBillCountSum.NullText = "0";
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.txtBillCountSum.Location = new System.Drawing.Point(112, 6);
            this.txtBillCountSum.Size = new System.Drawing.Size(120, 21);
            // label38
            this.label38.Name = "label38";
            this.label38.TabIndex = 105;
            this.panel1.Controls.Add(this.label38);
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label38.Location = new System.Drawing.Point(8, 33);
            this.label38.Size = new System.Drawing.Size(100, 21);
            // txtFeeSum
            this.txtFeeSum.Name = "txtFeeSum";
            this.txtFeeSum.TabIndex = 106;
            this.txtFeeSum.Tag = "0100";
            this.txtFeeSum.CustomFormat = "######0.00";
            this.txtFeeSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFeeSum.ReadOnly = true;
            this.txtFeeSum.MaxLength = 12;
            this.txtFeeSum.NullText = "0.00";
            this.panel1.Controls.Add(this.txtFeeSum);
            this.txtFeeSum.Location = new System.Drawing.Point(112, 33);
            this.txtFeeSum.Size = new System.Drawing.Size(120, 21);
            // btnExit
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 107;
            this.pnlButtons.Controls.Add(this.btnExit);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Location = new System.Drawing.Point(10, 9);
            this.btnExit.Size = new System.Drawing.Size(95, 27);
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.TabIndex = 108;
            this.pnlButtons.Controls.Add(this.btnClear);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Location = new System.Drawing.Point(110, 9);
            this.btnClear.Size = new System.Drawing.Size(95, 27);
            // btnQuery
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.TabIndex = 109;
            this.pnlButtons.Controls.Add(this.btnQuery);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Location = new System.Drawing.Point(210, 9);
            this.btnQuery.Size = new System.Drawing.Size(95, 27);
            // btnNew
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 110;
            this.btnNew.Tag = "1";
            this.pnlButtons.Controls.Add(this.btnNew);
            this.btnNew.Text = "新增[&N]";
            this.btnNew.Location = new System.Drawing.Point(310, 9);
            this.btnNew.Size = new System.Drawing.Size(95, 27);
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabIndex = 111;
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.Location = new System.Drawing.Point(410, 9);
            this.btnEdit.Size = new System.Drawing.Size(95, 27);
            // btnDel
            this.btnDel.Name = "btnDel";
            this.btnDel.TabIndex = 112;
            this.pnlButtons.Controls.Add(this.btnDel);
            this.btnDel.Text = "删除[&D]";
            this.btnDel.Location = new System.Drawing.Point(510, 9);
            this.btnDel.Size = new System.Drawing.Size(95, 27);
            // btnSave
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 113;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Location = new System.Drawing.Point(610, 9);
            this.btnSave.Size = new System.Drawing.Size(95, 27);
            // btnGenAppTab
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.TabIndex = 114;
            this.pnlButtons.Controls.Add(this.btnGenAppTab);
            this.btnGenAppTab.Text = "生成申报表[&G]";
            this.btnGenAppTab.Location = new System.Drawing.Point(710, 9);
            this.btnGenAppTab.Size = new System.Drawing.Size(95, 27);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.grdExchangeInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdExchangeInfo_CellChanged);
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            // 
            // SYInhExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.KeyPreview = true;
            this.Name = "SYInhExchangeInfoInputForm";
            this.Text = "生育住院费用录入";
            this.Load += new System.EventHandler(this.SYInhExchangeInfoInputForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupSearch;
        private C1.Win.C1Input.C1TextBox txtZhuYuanHao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Parent of all the item fee boxes and of pnlHeJi. Clearing, zeroing and detail filling
        /// all start from this group and recurse into it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Label lblHeJi;
        private System.Windows.Forms.Label lblQiTa;
        private System.Windows.Forms.Label lblCaiLiaoFei;
        private System.Windows.Forms.Label lblKongTiaoFei;
        private System.Windows.Forms.Label lblPeiChuangFei;
        private System.Windows.Forms.Label lblQuNuanFei;
        private System.Windows.Forms.Label lblMaZuiFei;
        private System.Windows.Forms.Label lblJieShengFei;
        private System.Windows.Forms.Label lblZhenLiaoFei;
        private System.Windows.Forms.Label lblHuLiFei;
        private System.Windows.Forms.Label lblShuYangFei;
        private System.Windows.Forms.Label lblShuXueFei;
        private System.Windows.Forms.Label lblHuaYanFei;
        private System.Windows.Forms.Label lblShouShuFei;
        private System.Windows.Forms.Label lblZhiLiaoFei;
        private System.Windows.Forms.Label lblJianChaFei;
        private System.Windows.Forms.Label lblZhongCaoYao;
        private System.Windows.Forms.Label lblZhongChengYao;
        private System.Windows.Forms.Label lblXiYaoFei;
        private System.Windows.Forms.Label lblChuangWeiFei;
        /// <summary>
        /// Lives in pnlHeJi inside grpInput. It is filled from the grid row's Fee_Amnt, and its
        /// NullText of "0" makes an empty total show as 0.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private C1.Win.C1Input.C1NumericEdit txtQiTa;
        private C1.Win.C1Input.C1NumericEdit txtCaiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtKongTiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtPeiChuangFei;
        private C1.Win.C1Input.C1NumericEdit txtQuNuanFei;
        private C1.Win.C1Input.C1NumericEdit txtMaZuiFei;
        private C1.Win.C1Input.C1NumericEdit txtJieShengFei;
        private C1.Win.C1Input.C1NumericEdit txtZhenLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtHuLiFei;
        private C1.Win.C1Input.C1NumericEdit txtShuYangFei;
        private C1.Win.C1Input.C1NumericEdit txtShuXueFei;
        private C1.Win.C1Input.C1NumericEdit txtHuaYanFei;
        private C1.Win.C1Input.C1NumericEdit txtShouShuFei;
        private C1.Win.C1Input.C1NumericEdit txtZhiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtJianChaFei;
        private C1.Win.C1Input.C1NumericEdit txtZhongCaoYao;
        private C1.Win.C1Input.C1NumericEdit txtZhongChengYao;
        private C1.Win.C1Input.C1NumericEdit txtXiYaoFei;
        /// <summary>
        /// Each item fee box in grpInput carries a four-character item code in Tag. The detail
        /// filler matches Item against that code, so changing a Tag moves which amount the box
        /// shows.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtChuangWeiFei;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read-only in practice: the hospital handler enables it only while it writes 1 or 2, and
        /// then locks it.
        /// </summary>
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        /// <summary>
        /// Its SelectedValueChanged handler is detached while a grid row is loaded, so reattaching
        /// it there must match the wiring in InitializeComponent.
        /// </summary>
        private C1.Win.C1List.C1Combo cboHospital;
        /// <summary>
        /// Its calendar maximum is set to the load-time date in the Load handler.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Sits in panel1 under the grid, outside grpInput, so the fee clearing and detail filling
        /// never reach it even though its Tag looks like an item code.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.GroupBox grpExchangeList;
        /// <summary>
        /// Cells are read by column name. SelectedColumn is the only column left editable, and the
        /// counters count rows where it is checked.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1List.C1Combo cboInhMode;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnGenAppTab;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlButtons;
        private C1.Win.C1List.C1Combo cboDifficult;
        private System.Windows.Forms.Label label14;
        private C1.Win.C1Input.C1TextBox txtBabyCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// It has no Tag and no number format set, unlike the other item boxes in grpInput.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtYiShiFei;
        private System.Windows.Forms.Label label13;
        private C1.Win.C1List.C1Combo cboSex;
        /// <summary>
        /// Limited to 18 characters. Its text is what the SIdCard setter fills in before it runs
        /// the query.
        /// </summary>
        private System.Windows.Forms.TextBox txtIDCard;
        private C1.Win.C1List.C1Combo cboMedicalType;
        internal System.Windows.Forms.Label lblMedType;
        internal System.Windows.Forms.Label lblIDCard;
        internal System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lblCorp;
        internal System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Declared as an int with at most three digits, so it holds 0 to 999. Its NullText shows 0
        /// when it is empty.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1TextBox txtOutHospName;
        private C1.Win.C1List.C1Combo cboCorp;
        /// <summary>
        /// Made read-only together with grpInput by ChangeInputStatus, so the total can be changed
        /// only while input is allowed.
        /// </summary>
        private System.Windows.Forms.Panel pnlHeJi;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Uses the same two-decimal format and 12-character limit as the fee boxes, but it sits in
        /// grpBillInfo, so fee clearing and detail filling pass it by.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;

    }
}
