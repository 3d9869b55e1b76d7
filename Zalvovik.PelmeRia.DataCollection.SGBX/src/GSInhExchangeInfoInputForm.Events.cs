/*
 * Drives an inpatient exchange-record input form. On load it fetches dictionaries and hospital
 * lists through the facade objects, binds them to the combo boxes, and leaves header and amount
 * inputs disabled. Picking a row in grdExchangeInfo copies that row's header fields into the
 * controls and refills the tagged numeric item boxes from the detail rows returned for its SN. The
 * Edit and New buttons each toggle between a working state and a cancelled state through their Tag
 * ("0" while active); Edit snapshots the header so cancel can restore it. Choosing a hospital sets
 * the local/other-city flag by looking the code up in the out-hospital view built at load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class GSInhExchangeInfoInputForm : Form
    {
        #region 事件及方法

        /// <summary>
        /// 单击申请记录框,根据选择记录刷新结算信息界面
        /// </summary>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // When the grid holds only fixed header rows there is no record to show, so nothing is
            // loaded and the inputs keep their current state.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                return;
            }

            // RowSel is the selected row index; row 0 is the header row, so clicking it is
            // ignored.
            int rowidx = grdExchangeInfo.RowSel;
            //单击表头直接返回
            if (rowidx == 0)
            {
                return;
            }
            //可以录入单据头资料，并可以修改该单据的资料
            enableDanju(true);

            //可以录入结算资料
            ChangeInputStatus(true);


            //设置签订点的医院.

            this.chkShowAllHosp.Checked = false;
            // Clearing the box and calling its handler directly rebinds cboHospital to
            // rsMyHospital, or to no source when that set is empty. The direct call makes the
            // rebind happen even when the box was already unchecked and no CheckedChanged event
            // would fire.
            this.chkShowAllHosp_CheckedChanged(null, null);

            // The SN is kept in a field: btnEdit_Click reloads the details with it and refuses to
            // start editing while it is empty.
            sExchangeSN = Convert.ToString(grdExchangeInfo[rowidx, "SN"]);
            // The handler is detached while the value comes from the grid, so
            // cboHospital_SelectedValueChanged cannot overwrite the area flag or clear
            // txtOutHospName. The stored Area_Flag_Code is applied a few lines below instead.
            cboHospital.SelectedValueChanged -= new System.EventHandler(this.cboHospital_SelectedValueChanged);

            cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Medi_Org"]);
            //签订点医院中找不到该医院时显示所有医院
            if (cboHospital.SelectedIndex <= -1)
            {
                // The value is assigned a second time because the checkbox change can rebind the
                // combo to rsAllHospital, which also holds the out-hospital rows imported at load.
                chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Medi_Org"]);
            }

            // Reattached after the removal above, so the handler stays attached exactly once.
            cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);

            txtOccurDate.Value = Convert.ToString(grdExchangeInfo[rowidx, "Fee_Date"]);
            txtSCRYDate.Value = Convert.ToString(grdExchangeInfo[rowidx, "FIRST_IN_DATE"]);
            txtRuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[rowidx, "START_DATE"]);
            txtChuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[rowidx, "END_DATE"]);
            cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Area_Flag_Code"]);
            cboOtherCitiesType.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Other_City_Type_Code"]);
            txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[rowidx, "Charge_No"]);
            // Bill_Count goes through Convert.ToInt16, so text that is not numeric, or a value
            // above 32767, throws here.
            txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[rowidx, "Bill_Count"]);
            cboSpecialType.SelectedValue= Convert.ToString(grdExchangeInfo[rowidx, "SPECIALTYPE"]);

            txtGSCard.Text = Convert.ToString(grdExchangeInfo[rowidx, "GS_Card"]);
            cboOutMode.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Out_MODE"]);
            txtZhuYuanHao.Value = Convert.ToString(grdExchangeInfo[rowidx, "DIAG_INH_NO"]);
            txtDiagInfo.Value = Convert.ToString(grdExchangeInfo[rowidx, "Diag_Info"]);
            cboInhClass.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "Diag_Type"]);
            cboInhMode.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "INH_MODE"]);
            cboInhType.SelectedValue = Convert.ToString(grdExchangeInfo[rowidx, "INH_TYPE"]);

            //加载结算信息明细
            DataSet dsResult = this.gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);

            // Emptying tbpInput first stops item boxes that have no detail row from keeping values
            // of the previously selected record. The two fields that follow are set after the
            // clear so it does not wipe them.
            ControlCommon.ClearForm(this.tbpInput);
            txtOutHospName.Value = Convert.ToString(grdExchangeInfo[rowidx, "NOMEDI_ORG"]);
            txtSummary.Value = Convert.ToString(grdExchangeInfo[rowidx, "FEE_AMNT"]);
            // A null result, a result with no tables, or zero rows leaves the detail boxes as
            // cleared.
            if (dsResult != null
                && dsResult.Tables.Count > 0
                && dsResult.Tables[0].Rows.Count > 0)
            { 
                DataRowCollection rows = dsResult.Tables[0].Rows;
                foreach( DataRow dr in rows)
                {
                    // Every detail row is matched against every numeric box in the tbpInput
                    // control tree. Boxes that stay empty are set to 0 on each pass.
                    FillExchangeDetailItemControl(dr, this.tbpInput);
                }
            }
            // FillExchangeDetailItemControl skips txtSummary, so the total shown is the record's
            // Fee_Amnt converted to decimal, not a sum of the items.
            this.txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[rowidx, "Fee_Amnt"]);

            //禁止修改单据资料的内容
            enableDanju(false);
            // Header and amount inputs end up read-only; changing them goes through the Edit
            // button.
            ChangeInputStatus(false);
        }
        /// <summary>
        /// 填充交换节点的LIST
        /// </summary>
        /// <param name="drItem"></param>
        /// <param name="container"></param>
        private void FillExchangeDetailItemControl(DataRow drItem, Control container)
        {
            // The detail row's Item code is compared with each numeric box's Tag. Example: a row
            // with Item "03" and SUM 120.5 sets the box whose Tag converts to "03" to 120.5; the
            // other boxes keep their value, or become 0 if empty.
            string itemCode = Convert.ToString(drItem["Item"]);
            foreach (Control ctrl in container.Controls)
            {
                // Any control that is not a numeric box is searched recursively, so boxes nested
                // in panels or group boxes are reached too.
                if (ctrl is C1.Win.C1Input.C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                    // The total box is left alone so the per-item fill never overwrites it.
                    if (txt.Name.Equals("txtSummary"))
                    {
                        continue;
                    }
                    string textboxCode = Convert.ToString(txt.Tag);
                    if (itemCode.Equals(textboxCode))
                    {
                        txt.Value = Convert.ToDecimal(drItem["SUM"]);
                    }
                    else
                    {
                        // Boxes with no match keep their value, or get 0 when empty, so after all
                        // rows no box is left blank.
                        txt.Value = (
                            string.IsNullOrEmpty(txt.Value.ToString()) ? 0 : txt.Value);
                    }
                }
                else
                {
                    // Recursing into a control with no children does nothing, so leaf controls are
                    // harmless here.
                    this.FillExchangeDetailItemControl(drItem, ctrl);
                }
            }
        }

        
        /// <summary>
        /// 窗体第一次加载
        /// </summary>
        private void GSInhExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            
            string sMsg = "";
            DataSet dsMsg = null;
            // The occurrence date cannot be set later than today.
            txtOccurDate.Calendar.MaxDate = txtOccurDate.Calendar.TodayDate;
            // btnEdit_Click and btnNew_Click compare opStatus with default(enumOpStatus) to decide
            // which way they toggle, so the form starts from opNone.
            opStatus = enumOpStatus.opNone;

            //清除申请记录
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);

            //自动调节列宽 
            grdExchangeInfo.AutoSizeCols();
            
            
            try
            {
                //4调用服务器接口加载字典.
                string sDicNames = "D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_SEX,D_SPECIALID,D_OUT_Mode,D_Diag_Type,D_INH_TYPE,D_INH_MODE";
                // One call returns every listed dictionary as a table named after it; each combo
                // below is bound by that table name.
                dsMsg = this.gssyexchangefacade.GetDictionaryExtension(sDicNames);

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //获取所有医院
                rsAllHospital = exchangeFacade.GetAppointedHospitals(Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.BusinessLogic.ItemStatus.AvailableItems.ToString());
                //获取转院费用医院.
                DataSet dsOutMedical = this.exchangeFacade.GetOutAppointedHospitals();
                //新建数据集对象
                dvOutHospital = dsOutMedical.Tables[0].Copy().DefaultView;


                // The out-hospital rows are appended to rsAllHospital so the full list offers them
                // as well. dvOutHospital keeps its own copy, used to tell whether a chosen
                // hospital is out-of-area.
                for (int i = 0; i < dsOutMedical.Tables[0].Rows.Count; i++)
                {
                    rsAllHospital.Tables[0].ImportRow(dsOutMedical.Tables[0].Rows[i]);
                }
                #region 合并字典绑定
                //绑定医疗类型
                DataSet dsDict = this.gssyexchangefacade.GetDictionaryExtension("D_Medical_Type", true);
                // Medical types are loaded in a separate call and wrapped in their own DataView so
                // a RowFilter can narrow them.
                DataView dvDist = new DataView();
                dvDist.Table = dsDict.Tables["D_Medical_Type"];
                cboMedicalType.DataSource = dvDist;
                cboMedicalType.ValueMember = "Code";
                cboMedicalType.DisplayMember = "Name";
                // Only codes 21 and 31 are offered, and 21 is preselected after the filter is
                // applied.
                dvDist.RowFilter = "code in ('21','31')";
                this.cboMedicalType.SelectedValue = "21"; 
                // Each combo hides its first display column, so the drop-down shows only the
                // remaining columns; the same step follows every binding below.
                cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;
                //绑定本外地标识
                this.cboLocalOrOtherCities.DataSource = dsMsg.Tables["D_LOCAL_OR_OTHER_CITIES"];
                this.cboLocalOrOtherCities.ValueMember = "Code";
                this.cboLocalOrOtherCities.DisplayMember = "Name";
                this.cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;
                //绑定性别
                this.cboSex.DataSource = dsMsg.Tables["D_SEX"];
                this.cboSex.ValueMember = "Code";
                this.cboSex.DisplayMember = "Name";
                this.cboSex.Splits[0].DisplayColumns[0].Visible = false;
                //绑定异地人员类型
                this.cboOtherCitiesType.DataSource = dsMsg.Tables["D_Other_Cities_Type"];
                this.cboOtherCitiesType.ValueMember = "Code";
                this.cboOtherCitiesType.DisplayMember = "Name";
                this.cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;
                //绑定特殊类型
                cboSpecialType.DataSource = dsMsg.Tables["D_SPECIALID"];
                cboSpecialType.ValueMember = "Code";
                cboSpecialType.DisplayMember = "Name";
                cboSpecialType.Splits[0].DisplayColumns[0].Visible = false;
                //绑定住院模式
                this.cboInhMode.DataSource = dsMsg.Tables["D_INH_MODE"];
                this.cboInhMode.ValueMember = "Code";
                this.cboInhMode.DisplayMember = "Name";
                this.cboInhMode.Splits[0].DisplayColumns[0].Visible = false;
                //绑定诊断分类
                this.cboInhClass.DataSource = dsMsg.Tables["D_Diag_Type"];
                this.cboInhClass.ValueMember = "Code";
                this.cboInhClass.DisplayMember = "Name";
                this.cboInhClass.Splits[0].DisplayColumns[0].Visible = false;
                //绑定住院类型
                this.cboInhType.DataSource = dsMsg.Tables["D_INH_TYPE"].DefaultView;
                this.cboInhType.ValueMember = "Code";
                this.cboInhType.DisplayMember = "Name";
                this.cboInhType.Splits[0].DisplayColumns[0].Visible = false;
                //绑定转院方式
                cboOutMode.DataSource = dsMsg.Tables["D_OUT_Mode"];
                cboOutMode.ValueMember = "Code";
                cboOutMode.DisplayMember = "Name";
                cboOutMode.Splits[0].DisplayColumns[0].Visible = false;
                #endregion
                // Fills cboCorp from the operator's CorpSn, showing Name and using CorpSN as the
                // value; the remaining arguments are passed as given.
                Zalvovik.PelmeRia.DataCollection.SGBX.Corporation.CorpBizLogicClass.GetOperatorCorpList(Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.AppVersionInfo.App_info,Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.OperatorInfo.CorpSn,cboCorp,"Name", "CorpSN", new string[] { "CorpSN" }, true);

                //绑定医院下拉列表.
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                
                //可以录入单据头资料，不可以修改该单据的资料
                enableDanju(false);
                //不可录入结算资料
                ChangeInputStatus(false);
                //刷新行数
                SetGrdRecordNumText();

                //初始化身份证录入框里的内容为选中状态
                ControlCommon.SelectAllText(this.txtIDCard);
                // Every numeric box under tbpInput, the total included, starts at 0.
                setTxtItem(tbpInput);
                //设置默认不可修改的列
                ControlCommon.SetAllowEdit(grdExchangeInfo, new string[] { "SelectedColumn"}, true);
                
            }
            catch (Exception ex)
            {
                // Any failure during loading shows its message. The form stays open with whatever
                // was bound before the exception.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 批量新增单据头状态，是否可以修改
        /// </summary>
        /// <param name="flag">true：可编辑;false：禁止编辑</param>
        private void enableDanju(bool flag)
        {
            // All header inputs are switched together; grid selection, Edit, New and Load all go
            // through here.
            this.cboHospital.Enabled = flag;
            this.cboSpecialType.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
            this.txtGSCard.Enabled = flag;
            this.chkShowAllHosp.Enabled = flag;
            this.txtSCRYDate.Enabled = flag;
            this.txtRuYuanRiQi.Enabled = flag;
            this.txtChuYuanRiQi.Enabled = flag;
            this.cboInhClass.Enabled = flag;
            this.cboInhMode.Enabled = flag;
            this.cboInhType.Enabled = flag;
            this.cboOutMode.Enabled = flag;
            this.txtOutHospName.Enabled = flag;
            this.txtZhuYuanHao.Enabled = flag;
            this.txtDiagInfo.Enabled = flag;
            this.txtOutHospName.Enabled = flag;
        }

        /// <summary>
        /// 设定数字输入框的内容
        /// </summary>
        /// <param name="container"></param>
        private void setTxtItem(Control container)
        {
            // Walks the control tree recursively and sets every C1NumericEdit to 0. Unlike
            // FillExchangeDetailItemControl, this also zeroes txtSummary.
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is C1.Win.C1Input.C1NumericEdit)
                {
                    //10项明细+人民次数
                    C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                    txt.Value = 0;
                }
                else
                {
                    this.setTxtItem(ctrl);
                }
            }
        }

        /// <summary>
        /// 医院下拉菜单选中事件
        /// 选择医院,根据医院的状态设置为本地或是外地
        /// </summary>
        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // The area combo is enabled only while this handler runs and is disabled again at the
            // end, so its value always follows the hospital and is never chosen directly.
            this.cboLocalOrOtherCities.Enabled = true;
            // With no hospital selected, the area flag is left unchanged.
            if (cboHospital.SelectedValue != null)
            {
                // Single quotes are doubled so a code containing a quote cannot break the Select
                // filter. Example: code A'1 becomes MI_CODE='A''1'.
                DataRow[] drMedical = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                if (drMedical.Length > 0)
                {
                    // A hospital found in the out-hospital table gets area flag 2. txtOutHospName
                    // becomes editable only while cboHospital itself is enabled, which is the case
                    // during header editing.
                    cboLocalOrOtherCities.SelectedValue = 2;
                    txtOutHospName.Enabled = cboHospital.Enabled ? true : false;
                }
                else
                {
                    // Any other hospital gets area flag 1, and its out-hospital name is cleared.
                    cboLocalOrOtherCities.SelectedValue = 1;
                    //清空转院医院名称
                    this.txtOutHospName.Value = string.Empty;
                    txtOutHospName.Enabled = cboHospital.Enabled? true:false;
                }
            }
            this.cboLocalOrOtherCities.Enabled = false;
        }
        
        /// <summary>
        /// 显示所有支持跨地区住院
        /// </summary>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // Checked binds the full hospital list. Unchecked binds rsMyHospital when it has rows,
            // otherwise the combo is left with no source.
            if (chkShowAllHosp.Checked)
            {
                ControlCommon.BindingDataTableToComboBox(this.rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
                if (rsMyHospital != null && rsMyHospital.Tables.Count > 0 && rsMyHospital.Tables[0].Rows.Count > 0)
                {
                    ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                }
                else {
                    cboHospital.DataSource = null;
                }
            }
            // Re-runs the text matching against the newly bound list with a neutral key. If the
            // combo text is blank, this clears the selection and sets the area flag to 1.
            this.cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        /// <summary>
        /// 模糊查询医院
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            C1.Win.C1List.C1Combo c1Combox = sender as C1.Win.C1List.C1Combo;
            // Blank text clears the selection and resets the area flag to 1 without matching.
            if (string.IsNullOrEmpty(c1Combox.Text.ToString().Trim()))
            {
                c1Combox.SelectedIndex = -1;
                this.cboLocalOrOtherCities.SelectedValue = 1;
                return;
            }
            if (c1Combox != null)
            {
                // The key event and the searched columns MI_CODE, NAME, SHORT_NAME and
                // INPUT_METHOD are handed to C1Extension.MatchCboByTextOnKeyUp.
                Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(c1Combox, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        #endregion

        /// <summary>
        /// 控件编辑事件
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // opStatus becomes opEdit when it holds the enum's default value, and opNone
            // otherwise, so it flips on each click.
            if (opStatus == default(enumOpStatus))
            {
                opStatus = enumOpStatus.opEdit;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            // A Tag of "0" means editing is in progress and this click cancels. Any other Tag,
            // including a null one converted to empty, starts editing.
            string sEditTag = Convert.ToString(btnEdit.Tag);
            //编辑
            if (!sEditTag.Equals("0"))
            {
                // An empty SN means no record is selected; btnNew_Click also resets it to "" for a
                // new entry.
                if (sExchangeSN.Length == 0)
                {
                    //提示:请选择您要修改的数据
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grdExchangeInfo.Focus();
                    // Undoes the opEdit set at the top, because editing did not start.
                    opStatus = enumOpStatus.opNone;
                    return;
                }
               
                btnEdit.Tag = "0";
                //取消
                btnEdit.Text = "取消[&C]";
                // The grid is disabled so the selected record cannot change in the middle of an
                // edit.
                grdExchangeInfo.Enabled = false;

                //单据头可以录入可以修改
                enableDanju(true);

                //记录编辑前的数据
                if (cboHospital.SelectedIndex >= 0)
                {
                    // The hospital snapshot is "-1" when nothing is selected.
                    sOldHospital = cboHospital.SelectedValue.ToString();
                }
                else
                {
                    sOldHospital = "-1";
                }
                
                // Header text is snapshotted here; the cancel branch writes these values back.
                sOldOccurDate = txtOccurDate.Text.Trim();

                sOldDanJuHao = txtDanJuHao.Text.Trim();

                sOldZhuYuanHao = txtZhuYuanHao.Text.Trim();

                sOldGsCard = txtGSCard.Text.Trim();
                sOldRuYuanDate = txtRuYuanRiQi.Text.Trim();
                sOldChuYuanDate = txtChuYuanRiQi.Text.Trim();
                sOldFirstDate = txtSCRYDate.Text.Trim();

                sOldOutHosp = txtOutHospName.Text.Trim();
                sOldDiagInfo = txtDiagInfo.Text.Trim();
                sOldBillCount = txtBillCount.Text.Trim();

                // The total is saved too, because the cancel path zeroes every numeric box,
                // txtSummary included.
                sOldSum = txtSummary.Text.Trim();

                #region 键值备份
                // Each combo's value is saved, or "" when it has no selection.
                if (cboInhType.SelectedIndex > -1) sOldInhType = cboInhType.SelectedValue.ToString(); else sOldInhType = "";
                if (cboInhMode.SelectedIndex > -1) sOldInhMode = cboInhMode.SelectedValue.ToString(); else sOldInhMode = "";
                if (cboOutMode.SelectedIndex > -1) sOldOutMode = cboOutMode.SelectedValue.ToString(); else sOldOutMode = "";
                if (cboSpecialType.SelectedIndex > -1) sOldSp_ID = cboSpecialType.SelectedValue.ToString(); else sOldSp_ID = "";
                if (cboInhClass.SelectedIndex > -1) sOldInhClass = cboInhClass.SelectedValue.ToString(); else sOldInhClass = "";
                if (cboLocalOrOtherCities.SelectedIndex > -1) sOldAreaFlag = cboLocalOrOtherCities.SelectedValue.ToString(); else sOldAreaFlag = "";
                if (cboOtherCitiesType.SelectedIndex > -1) sOldOtherCityType = cboOtherCitiesType.SelectedValue.ToString(); else sOldOtherCityType = "";
                #endregion

                //重新加载结算信息明细
                DataSet dsResult = this.gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                // Reloads the saved amounts. Only direct children of tbpInput with a non-null Tag
                // are checked, and boxes with no matching row keep what they show.
                if (dsResult != null
                    && dsResult.Tables.Count > 0
                    && dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = dsResult.Tables[0].Rows;
                    foreach (DataRow dr in rows)
                    {
                        string itemCode = Convert.ToString(dr["Item"]);
                        foreach (Control ctrl in tbpInput.Controls)
                        {
                            if (ctrl is C1.Win.C1Input.C1NumericEdit && ctrl.Tag != null)
                            {
                                //10项明细+人民次数
                                C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                                string textboxCode = Convert.ToString(txt.Tag);
                                if (itemCode.Equals(textboxCode))
                                {
                                    txt.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        } 
                    }
                }
               
                //可以录入结算资料
                ChangeInputStatus(true);

                // While editing, only Save stays available, so no other action can run on a
                // half-edited record.
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;

                //设定焦点
                txtSummary.Focus();
                // The area combo stays locked, and the hospital handler is run so the area flag
                // and the enabled state of txtOutHospName match the current hospital now that the
                // header is editable.
                cboLocalOrOtherCities.Enabled = false;
                cboHospital_SelectedValueChanged(null, null);
            }
            //取消编辑状态
            else
            {
                
                // Tag "1" returns the button to its idle state.
                btnEdit.Tag = "1";
                //编辑
                btnEdit.Text = "编辑[&E]";
                grdExchangeInfo.Enabled = true;

                #region 恢复单据头字段
               
                // Restoring the hospital can fire cboHospital_SelectedValueChanged and reset the
                // area flag, so the saved flag is written back afterwards.
                cboHospital.SelectedValue = sOldHospital;
                
                txtOccurDate.Value = sOldOccurDate;
                
                txtDanJuHao.Value = sOldDanJuHao;

                txtZhuYuanHao.Value = sOldZhuYuanHao;

                // Written after the hospital so the handler's automatic flag does not win over the
                // saved value.
                cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;

                cboOtherCitiesType.SelectedValue = sOldOtherCityType;

                txtGSCard.Value = sOldGsCard;
                txtRuYuanRiQi.Value = sOldRuYuanDate;
                txtChuYuanRiQi.Value = sOldChuYuanDate;
                txtSCRYDate.Value = sOldFirstDate;

                txtOutHospName.Value = sOldOutHosp;
                txtDiagInfo.Value = sOldDiagInfo;
                txtBillCount.Value = sOldBillCount;
                #endregion

                #region 键值
                cboInhClass.SelectedValue = sOldInhClass;
                cboInhMode.SelectedValue = sOldInhMode;
                cboInhType.SelectedValue = sOldInhType;
                cboOutMode.SelectedValue = sOldOutMode;
                cboSpecialType.SelectedValue = sOldSp_ID;
                #endregion

                //重新加载结算信息明细
                DataSet dsResult = this.gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                // Boxes are zeroed only when the detail set has rows, and are then refilled from
                // direct children of tbpInput with a matching Tag.
                if (dsResult != null
                    && dsResult.Tables.Count > 0
                    && dsResult.Tables[0].Rows.Count > 0)
                {
                    setTxtItem(tbpInput);
                    DataRowCollection rows = dsResult.Tables[0].Rows;
                    foreach (DataRow dr in rows)
                    {
                        string itemCode = Convert.ToString(dr["Item"]);
                        foreach (Control ctrl in tbpInput.Controls)
                        {
                            if (ctrl is C1.Win.C1Input.C1NumericEdit && ctrl.Tag != null)
                            {
                                //10项明细+人民次数
                                C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                                string textboxCode = Convert.ToString(txt.Tag);
                                if (itemCode.Equals(textboxCode))
                                {
                                    txt.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        }
                    }
                }
                // Restores the total after setTxtItem zeroed it.
                txtSummary.Value = sOldSum;
                //不可录入结算资料
                enableDanju(false);
                ChangeInputStatus(false);

                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnNew.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
                // Set last, because the restores above can enable the out-hospital name through
                // the hospital handler.
                txtOutHospName.Enabled = false;
            }
        }

        /// <summary>
        /// 批量新增交换节点 
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Same toggle as in btnEdit_Click, using opAddNew as the active value.
            if (opStatus == default(enumOpStatus))
            {
                opStatus = enumOpStatus.opAddNew;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string sNewTag = Convert.ToString(btnNew.Tag);
            // Tag "0" means a new entry is in progress and this click cancels it.
            if (!sNewTag.Equals("0"))
            {
                btnNew.Tag = "0";
                btnNew.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;

                //先加载所有医院
                chkShowAllHosp_CheckedChanged(null, null);
                //记录新增的前一次医院
                if (sPrevHospital.Length == 0 && cboHospital.SelectedIndex > -1)
                {
                    // The hospital current at the first New is remembered. Once sPrevHospital is
                    // non-empty it is never overwritten here, so later entries default to it.
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }
                // Switching to the narrower hospital list before the header is cleared.
                chkShowAllHosp.Checked = false;
                //录入单据头
                enableDanju(true);
                //清空单据头
                ClearExchangeInfoData();
                //清空结算资料
                setTxtItem(tbpInput);
                //可以录入结算资料
                ChangeInputStatus(true);
                //回复上一条新增的医院
                if (sPrevHospital.Length > 0)
                {
                    // Reselecting the remembered hospital fires its change handler, which also
                    // sets the area flag and the out-hospital name state.
                    cboHospital.SelectedValue = sPrevHospital;
                }
                //disable all control
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;

                // Empty SN and approve-table number mark the entry as a new record rather than an
                // edit.
                sExchangeSN = "";
                sApproveTableNo = "";

                // New entries start with one bill and area flag "1".
                txtBillCount.Text = "1";
                this.cboLocalOrOtherCities.SelectedValue = "1";
                cboHospital.Focus();
                cboLocalOrOtherCities.Enabled = false;
                // Default out mode, inpatient type and inpatient mode come from the enum members
                // converted to Int16, matching the numeric dictionary codes.
                this.cboOutMode.SelectedValue= Convert.ToInt16(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.D_OUT_Mode.Out_Hospital);
                this.cboInhType.SelectedValue= Convert.ToInt16(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.D_INH_TYPE.NormalIn);
                this.cboInhMode.SelectedValue=Convert.ToInt16(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.D_INH_MODE.NewIn);
            }
            else
            {
                // Tag "1" returns New to its idle state, and the full hospital list is shown
                // again.
                btnNew.Tag = "1";
                btnNew.Text = "新增[&N]";
                grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = true;
                //单据头可以录入可以修改
                enableDanju(true);
                //清空单据头
                ClearExchangeInfoData();
                //不可录入结算资料
                ChangeInputStatus(false);

                // The header is cleared while enabled and then locked, leaving the form blank and
                // read-only.
                enableDanju(false);

                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
                //把"点击"进入新增的时候被选择的高亮的那行取消掉，防止再次选择的时候第一次点击不响应的问题。
                if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed)
                {
                    // Moves the selection to the first data cell so the next click on a row
                    // registers as a change and loads it.
                    grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
                }

            }
        }
        /// <summary>
        /// 检查重复的GS_ID
        /// </summary>
        /// <param name="GS_ID"></param>
        /// <returns>true:有重复, false:无重复</returns>
        private bool repeatGSID(string GS_ID)
        {
            // Returns false for null or empty input and when no id repeats.
            bool result=false;
            if (!string.IsNullOrEmpty(GS_ID))
            {
               // Splits a comma list and skips empty entries; each id seen so far is added to
               // gsIDString.
               string[] gsID= GS_ID.Split(',');
                string gsIDString = string.Empty;
                for (int i = 0; i < gsID.Length; i++)
                {
                    if (!string.IsNullOrEmpty(gsID[i]))
                    {
                        // Wrapping both sides in commas matches whole ids only. For "1,12" the
                        // check of ",1," for ",12," fails, so the result is false. For "12,3,12"
                        // the text ",12,3," contains ",12,", so the result is true; "1,,1" is also
                        // true.
                        if (("," + gsIDString + ",").IndexOf("," + gsID[i] + ",") !=-1)
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            gsIDString += (string.IsNullOrEmpty(gsIDString) ? "" : ",") + gsID[i];
                        }
                      
                    }
                }
            }
            return result;
        }
    }
}
