/*
 * Records a retired person's change of designated hospitals. Load fills four hospital combos and
 * the unit combo. Search looks the person up by ID card, fills the unit, name and up to four
 * hospitals, and sets the shared fields Corp, Name and RetireSN. Save calls AddRecord when
 * RetireSN is empty and UpdateRecordBySn otherwise, then keeps the returned SN. Delete and print
 * both need that SN. Clear and a successful delete reset the fields and controls to the state Load
 * leaves, so the next save is an add again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using FormCommon = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    public partial class RetireAppointedHosForm : Form
    {
        /// <summary>
        /// Used only in Load, to fetch the hospital list that all four combos show.
        /// </summary>
        CommonFacade commonFacade = new CommonFacade();
        /// <summary>
        /// Does every record call: lookup by ID card or SN, add, update by SN and delete by SN.
        /// </summary>
        RetireAuditFacade retireAudit = new RetireAuditFacade();

        /// <summary>
        /// Load fills each view from its own copy of the hospital table (ToTable), so a filter or
        /// sort set on one combo's view does not reach the others.
        /// </summary>
        DataView dv_Hosp1,dv_Hosp2,dv_Hosp3,dv_Hosp4,dv_Hosp5;

        /// <summary>
        /// 登记或修改时校验数据时的变量
        /// </summary>
        String Name = string.Empty;
        /// <summary>
        /// Corp is the unit SN that search accepted, and Name (declared in this class, so this.Name
        /// means the field and not the form's Name) is the looked-up or saved name; on an update,
        /// save rejects any change to either.
        /// </summary>
        String Corp = string.Empty;
        /// <summary>
        /// Empty means the person has no saved record, so save adds and delete and print refuse;
        /// search or a successful add sets it, so later saves update that record.
        /// </summary>
        String RetireSN=string.Empty;

        /// <summary>
        /// Shown while the print report is prepared and hidden before the preview opens.
        /// </summary>
        FormCommon.WaitWindowClass waitWindow = new FormCommon.WaitWindowClass();
        public RetireAppointedHosForm()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the screen to the post-Load state: only ID card and unit are editable, and the
        /// hospital combos and name box are disabled until a search.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            cboCorp.SelectedIndex = -1;
            txtIDCARD.Text = string.Empty;
            txtName.Text = string.Empty;
            FormCommon.ControlCommon.ClearCombo(cboHosp1);
            FormCommon.ControlCommon.ClearCombo(cboHosp2);
            FormCommon.ControlCommon.ClearCombo(cboHosp3);
            FormCommon.ControlCommon.ClearCombo(cboHosp4);
            cboHosp1.SelectedIndex = -1;
            cboHosp2.SelectedIndex = -1;
            cboHosp3.SelectedIndex = -1;
            cboHosp4.SelectedIndex = -1;
            cboHosp1.Enabled = false;
            cboHosp2.Enabled = false;
            cboHosp3.Enabled = false;
            cboHosp4.Enabled = false;
            txtName.Enabled = false;
            txtIDCARD.Enabled = true;
            cboCorp.Enabled = true;

            // Clearing RetireSN here is what makes the next save an add instead of an update.
            Name = string.Empty;
            Corp = string.Empty;
            RetireSN = string.Empty;
        }

        /// <summary>
        /// Shows the NAME column, while SelectedValue is MI_CODE; search assigns HOSP_n codes
        /// through SelectedValue and save sends SelectedValue back, so both depend on this value
        /// member.
        /// </summary>
        private void BindingHospRsToComboBox(DataView p_dvHospital, C1Combo p_cboTarget)
        {
            #region Bind DataBase to HospCombo
            p_cboTarget.SuspendLayout();
            p_cboTarget.DataSource = p_dvHospital;
            p_cboTarget.DisplayMember = "NAME";
            p_cboTarget.ValueMember = "MI_CODE";
            // Sizes every display column of the first split to its content; SuspendLayout and
            // ResumeLayout around the binding batch the relayout.
            for (int i = 0; i < p_cboTarget.Splits[0].DisplayColumns.Count; i++)
            {
                p_cboTarget.Splits[0].DisplayColumns[i].AutoSize();
            }
            p_cboTarget.ResumeLayout();
            #endregion
        }

        /// <summary>
        /// Hospitals are requested with the AvailableItems status, and one table copy is bound per
        /// combo. The name box and hospital combos stay disabled until a search enables them.
        /// </summary>
        private void RetireAppointedHosForm_Load(object sender, EventArgs e)
        {
            DataSet ds = commonFacade.GetAppointedHospitals(ClientCommon.Common.BusinessLogic.ItemStatus.AvailableItems.ToString());

            this.dv_Hosp1 = ds.Tables[0].DefaultView.ToTable().DefaultView;
            this.dv_Hosp2 = ds.Tables[0].DefaultView.ToTable().DefaultView;
            this.dv_Hosp3 = ds.Tables[0].DefaultView.ToTable().DefaultView;
            this.dv_Hosp4 = ds.Tables[0].DefaultView.ToTable().DefaultView;
            this.dv_Hosp5 = ds.Tables[0].DefaultView.ToTable().DefaultView;

            BindingHospRsToComboBox(dv_Hosp1, cboHosp1);
            BindingHospRsToComboBox(dv_Hosp2, cboHosp2);
            BindingHospRsToComboBox(dv_Hosp3, cboHosp3);
            BindingHospRsToComboBox(dv_Hosp4, cboHosp4);

            txtName.Enabled = false;
            cboHosp1.Enabled = false;
            cboHosp2.Enabled = false;
            cboHosp3.Enabled = false;
            cboHosp4.Enabled = false;

            // 绑定单位下拉框
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
            // Done after every binding so that no hospital shows as selected when the form opens.
            cboHosp1.SelectedIndex = -1;
            cboHosp2.SelectedIndex = -1;
            cboHosp3.SelectedIndex = -1;
            cboHosp4.SelectedIndex = -1;

        }

        /// <summary>
        /// Enables or disables the four hospital combos together: search passes true, a successful
        /// save or delete passes false.
        /// </summary>
        private void DisplayFlag(bool flag)
        {
            cboHosp1.Enabled = flag;
            cboHosp2.Enabled = flag;
            cboHosp3.Enabled = flag;
            cboHosp4.Enabled = flag;
        }

        /// <summary>
        /// Validates the ID card and loads its records. If a row has Exp_status=0, its unit must be
        /// in cboCorp's bound list, otherwise the user is sent to that unit and the method returns.
        /// With no rows, only the name box is opened so a new person can be entered.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Corp = string.Empty ;
            Name = string.Empty;
            string idCardTip = string.Empty;//身份证错误提示
            string idCardUpper = string.Empty;//转大写后的身份证

            // 基本的身份证验证
            FormCommon.ControlCommon.ClearCombo(cboHosp1);
            FormCommon.ControlCommon.ClearCombo(cboHosp2);
            FormCommon.ControlCommon.ClearCombo(cboHosp3);
            FormCommon.ControlCommon.ClearCombo(cboHosp4);

            // On success idCardUpper holds the normalized, upper-case number used for the lookup;
            // on failure the returned tip is shown and the ID text is selected for retyping.
            if (!DataVerify.VerifyIdCardNo(txtIDCARD.Text.Trim(), out idCardUpper, out idCardTip))
            {
                MessageBox.Show(this, idCardTip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FormCommon.ControlCommon.SelectAllText(txtIDCARD);
                return;
            }

            DataTable dt = retireAudit.GetRecordByIDCARD(idCardUpper);
            // The ID is locked once a lookup has run; Clear or a successful delete unlock it.
            txtIDCARD.Enabled = false ;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] YETuiDr  = dt.Select(" Exp_status=0 ");
                if ( YETuiDr != null && YETuiDr.Length > 0)
                {
                    string corpsn = YETuiDr[0]["CORPSN"].ToString();
                    string corpname = YETuiDr[0]["CORPNAME"].ToString();
                    string retireStatus = YETuiDr[0]["STATUS"].ToString();

                    DataView dv= (DataView)cboCorp.DataSource;
                    // Looks the unit SN up in the table behind cboCorp, which Load filled through
                    // GetOperatorCorpList, to decide whether this screen may edit the person.
                    DataRow[] drs=dv.Table.Select("corpsn=" + corpsn);
                    bool flag = (drs!=null && drs.Length>0);
                    if (flag)
                    {
                        cboCorp.SelectedValue = corpsn;
                        Corp = corpsn;
                        if (retireStatus == "2")   // 存的数据为2未保存，所以认为是新增，以前能查到的就认为是修改
                            RetireSN = string.Empty;
                        else
                            RetireSN = YETuiDr[0]["SN"].ToString();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("该人员已经通过" + corpname + "登记变更过定点医疗机构信息，请到该单位下进行相应操作！");
                        return;
                    }

                }//end of 退休确认信息查询
                // Name and hospitals are read from the row that matched the status filter, or
                // from the first row returned when none matched.
                DataRow srcRow = (YETuiDr != null && YETuiDr.Length > 0) ? YETuiDr[0] : dt.Rows[0];
                String name = srcRow["NAME"].ToString();
                String Hosp1 = srcRow["HOSP_1"].ToString();
                String Hosp2 = srcRow["HOSP_2"].ToString();
                String Hosp3 = srcRow["HOSP_3"].ToString();
                String Hosp4 = srcRow["HOSP_4"].ToString();
               
                this.txtName.Text = name;
                this.Name = name;
                this.txtName.Enabled = true;
                this.cboCorp.Enabled = true;
                // Each HOSP_n value is matched against the combo's MI_CODE value member to select
                // that hospital.
                this.cboHosp1.SelectedValue = Hosp1;
                this.cboHosp2.SelectedValue = Hosp2;
                this.cboHosp3.SelectedValue = Hosp3;
                this.cboHosp4.SelectedValue = Hosp4;
            }
            else
            {
                // No existing record: the name must be typed, and save will call AddRecord as long
                // as RetireSN is empty.
                txtName.Enabled = true;
            }
            DisplayFlag(true);
            return;
        }

        /// <summary>
        /// Needs a saved record (RetireSN) and a confirmation. On success it resets the person
        /// fields and hospital selections as Clear does, but keeps the combos' bound hospital
        /// lists.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.RetireSN))
            {
                MessageBox.Show("操作失败，该人员未保存或者已报盘!");
                return;
            }

            if (MessageBox.Show("确认要删除该人的定点医疗机构变更信息吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // Deletes by the SN stored from search or save; on failure the screen is left
            // unchanged.
            bool flag = retireAudit.DeleteRecordBySN(RetireSN);

            if (flag)
            {
                MessageBox.Show("操作成功！");
                cboCorp.SelectedIndex = -1;
                txtIDCARD.Text = string.Empty;
                txtName.Text = string.Empty;
                txtName.Enabled = false;
                cboCorp.Enabled = true;
                txtIDCARD.Enabled=true;
                cboHosp1.SelectedIndex = -1;
                cboHosp2.SelectedIndex = -1;
                cboHosp3.SelectedIndex = -1;
                cboHosp4.SelectedIndex = -1;

                DisplayFlag(false);
                Corp = string.Empty;
                Name = string.Empty;
                RetireSN = string.Empty;
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        /// <summary>
        /// Prints the saved record: reloads it by SN, loads the report named HOSP_CHANGE from
        /// Template\RETIREHOSP_CHANGE.xml under the startup folder, and shows it in a modal
        /// preview.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.RetireSN))
            {
                MessageBox.Show("操作失败，该人员未保存或者已报盘!");
                return;
            }

            var dt = retireAudit.GetRecordBySN(this.RetireSN);
            waitWindow.Show("正在准备打印数据，请稍候......");
            var printForm = new PrintCommonForm();
            var tempPath = Application.StartupPath + @"\Template\RETIREHOSP_CHANGE.xml";
            printForm.Report.Load(tempPath, "HOSP_CHANGE");//加载模板文件
            printForm.Report.DataSource.Recordset = dt;//绑定数据源
            printForm.PrintPreview.Document = printForm.Report.Document;
            // Hidden before ShowDialog, which blocks until the preview closes.
            waitWindow.Hide();
            printForm.ShowDialog();

        }

        /// <summary>
        /// Compares the SelectedValue of every pair of selected combos and skips empty ones.
        /// Example: if cboHosp1 and cboHosp3 share a code, the pair i=0, j=2 shows the message and
        /// focuses cboHosp3. The break ends only the inner loop, so another duplicate pair shows a
        /// further message, and true is returned if any pair matched.
        /// </summary>
        private Boolean HasDuplicateHospital()
        {
            C1Combo[] strHospCbo = new C1Combo[] { cboHosp1, cboHosp2, cboHosp3, cboHosp4};
            Boolean hasSame = false;
            for (int i = 0; i < strHospCbo.Length; i++)
            {
                if (strHospCbo[i].SelectedIndex < 0)
                    continue;
                for (int j = (i + 1); j < strHospCbo.Length; j++)
                {
                    if (strHospCbo[j].SelectedIndex < 0)
                        continue;
                    if (object.Equals(strHospCbo[i].SelectedValue, strHospCbo[j].SelectedValue))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "重复的定点医疗机构!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        strHospCbo[j].Focus();
                        hasSame = true;
                        break;
                    }
                }
            }
            return hasSame;

        }

        /// <summary>
        /// Checks the input in order and stops at the first failure. It then adds or updates and,
        /// on success, locks the person fields and stores the SN.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns silently once a save has locked cboCorp; Clear or a search that finds a
                // record enables it again.
                if (!this.btnSave.Enabled || !cboCorp.Enabled)  // 单位能编辑的情况下
                    return;

                // Disabled to block a second click during the save; the finally block enables it
                // again on every path, including the early returns.
                this.btnSave.Enabled = false;

                #region 输入数据验证
                if (cboCorp.SelectedIndex.ToString().Equals("-1"))
                {
                    System.Windows.Forms.MessageBox.Show("申报单位不能为空！");
                    return;
                }
                if (string.IsNullOrEmpty(txtIDCARD.Text))
                {
                    MessageBox.Show("身份证号不能为空！");
                    return;
                }
                if (String.IsNullOrEmpty(txtName.Text))
                {
                    MessageBox.Show("姓名不能为空！");
                    return;
                }

                // 姓名有效性检查
                if (DataVerify.StringLengthVerify(txtName.Text.Trim(), 50) == 1)
                {
                    System.Windows.Forms.MessageBox.Show(this, "参保人姓名超长，最大长度为25个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FormCommon.ControlCommon.SelectAllText(txtName);
                    return;
                }
                if (DataVerify.SpecialCharVerify(txtName.Text.Trim(), "'", "") == 1)
                {
                    System.Windows.Forms.MessageBox.Show(this, "参保人姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FormCommon.ControlCommon.SelectAllText(txtName);
                    return;
                }
                String strNameVerify = "";
                // A true result means the name failed; strNameVerify holds the reason appended to
                // the message.
                if (DataVerify.VerifyNameLetter(txtName.Text.Trim(), out strNameVerify))
                {
                    System.Windows.Forms.MessageBox.Show(this, "参保人姓名" + strNameVerify , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FormCommon.ControlCommon.SelectAllText(txtName);
                    return;
                }

                // Hospital 1 is required and slots must be filled without gaps. Example: slots 1,
                // 2 and 4 filled with 3 empty fails at the slot-3 check; slots 1 and 4 filled
                // passes the slot-2 check, because slot 3 is empty, and fails at slot 3.
                if (cboHosp1.SelectedIndex.ToString().Equals("-1"))
                {
                    System.Windows.Forms.MessageBox.Show("定点医疗机构1不能为空！");
                    return;
                }
                if (cboHosp2.SelectedIndex.ToString().Equals("-1"))
                {
                    if (!cboHosp3.SelectedIndex.ToString().Equals("-1"))
                    {
                        System.Windows.Forms.MessageBox.Show("定点医疗机构不能间隔录入！");
                        return;
                    }
                }
                if (cboHosp3.SelectedIndex.ToString().Equals("-1"))
                {
                    if (!cboHosp4.SelectedIndex.ToString().Equals("-1"))
                    {
                        System.Windows.Forms.MessageBox.Show("定点医疗机构不能间隔录入！");
                        return;
                    }
                }
                if (HasDuplicateHospital())
                {
                    return;
                }

                // 保存时，单位的值不可更改，处理思路为，单位可编辑下，下拉框选中某个指后，取值 SelectedValue,暂存入Corp 编辑过程如果这个改变了值，则提示
                if (!String.IsNullOrEmpty(this.RetireSN) && cboCorp.SelectedValue.ToString() != this.Corp)
                {
                    System.Windows.Forms.MessageBox.Show("修改退休人员定点医疗机构信息时，单位不可修改！");
                    return;
                }
                // 保存时，姓名的值不可更改
                if (!String.IsNullOrEmpty(this.RetireSN) && txtName.Text.Trim() != this.Name)
                {
                    System.Windows.Forms.MessageBox.Show("修改退休人员定点医疗机构信息时，姓名不可修改！");
                    return;
                }

                
                #endregion
               bool returnValue = false;
                string InIdCardTemp = txtIDCARD.Text.ToUpper().Trim();
                string InNameTemp = txtName.Text.Trim();
                // Holds the unit combo's SelectedValue, the SN column bound in Load.
                string InCorpNameTemp = cboCorp.SelectedValue.ToString();
                // An unselected hospital combo is sent as an empty string.
                string InHosp1Temp = cboHosp1.SelectedValue == null ? "" : cboHosp1.SelectedValue.ToString();
                string InHosp2Temp = cboHosp2.SelectedValue == null ? "" : cboHosp2.SelectedValue.ToString();
                string InHosp3Temp = cboHosp3.SelectedValue == null ? "" : cboHosp3.SelectedValue.ToString();
                string InHosp4Temp = cboHosp4.SelectedValue == null ? "" : cboHosp4.SelectedValue.ToString();
                string strSN=string.Empty;
                try
                {
                    
                    // An add returns the new SN through strSN. An update passes only the SN, the
                    // hospitals and the operator, so name and unit are not sent.
                    if (string.IsNullOrEmpty(RetireSN))
                    {
                        returnValue = retireAudit.AddRecord(InIdCardTemp, InNameTemp, InCorpNameTemp, InHosp1Temp, InHosp2Temp, InHosp3Temp, InHosp4Temp, "", OperatorInfo.OperatorId, out strSN) ;
                    }
                    else
                    {
                        returnValue = retireAudit.UpdateRecordBySn(RetireSN, InHosp1Temp, InHosp2Temp, InHosp3Temp, InHosp4Temp, "", OperatorInfo.OperatorId);

                    }
                    if (returnValue)
                    {
                        MessageBox.Show("操作成功!");
                        DisplayFlag(false);
                        // Keeps the new SN, so further saves update this record and delete and
                        // print become available.
                        if (string.IsNullOrEmpty(this.RetireSN))
                        {
                            this.RetireSN = strSN;
                        }
                        Name = InNameTemp;
                        // Locks unit, ID and name after saving; because cboCorp is now disabled,
                        // the guard at the top ignores further saves until Clear or a new search.
                        cboCorp.Enabled = false;
                        txtIDCARD.Enabled = false;
                        txtName.Enabled = false;

                    }
                    else
                    {
                        MessageBox.Show("操作失败!");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("操作失败!" + ex.Message);
                }
                

            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败!" + ex.Message);
            }
            finally
            {
                this.btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// 判断选择医疗机构是否为社区医院
        /// </summary>
        /// <param name="p_CboSource"></param>
        /// <returns></returns>
        public bool IsSheQuHospital(C1Combo p_CboSource)
        {
            DataView dv = new DataView();

            dv = (DataView)p_CboSource.DataSource;
            DataTable dtSheQu = dv.Table;
            bool HosType = false;

            DataRow[] drs = dtSheQu.Select("MI_CODE='" + p_CboSource.SelectedValue.ToString() + "'");
            if (drs[0]["HOS_CLASS"].ToString() == "1" || drs[0]["HOS_CLASS"].ToString() == "2")
            {
                HosType = true;
            }
            else
            {
                HosType = false;
            }

            return HosType;
        }

        /// <summary>
        /// The KeyUp handler for all four hospital combos; it passes the key event and the listed
        /// hospital columns to C1Extension.MatchCboByTextOnKeyUp.
        /// </summary>
        private void cboHosp1_KeyUp(object sender, KeyEventArgs e)
        {
            C1Combo cbo = sender as C1Combo;
            if (cbo != null)
            {
                C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR,hos_class");
            }
        }

    }
}
