/*
 * Lets an operator keep person records, each with a conversion type and a back-payment month
 * range, for one selected employer at a time. Load fills the employer list and the dictionary
 * combos. Choosing an employer fetches its details into corpInfo. Query sends a positional filter
 * list to personFacade, keeps the result in dtTransInfo and shows it in the grid. Picking a grid
 * row loads that person for editing, while New starts a blank entry; btnNew.Tag records which of
 * the two is active, and Save validates, sends one row and then queries again. An employer must be
 * chosen and queried before New, Save or Delete are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// Holds the current employer, the last query result and the edit mode in fields, and every
    /// handler reads or resets them, so a handler can rely only on what the handlers run before it
    /// have left there.
    /// </summary>
    public class TransPeasantsCollectionForm : Form
    {
        /// <summary>
        /// Stays null until an employer is chosen and is set back to null on every employer change;
        /// btnQuery, CheckTransInfo and btnSave read TransType, ConfDate and CorpSN from it.
        /// </summary>
        CorpInfo corpInfo = null;              //已采集的单位信息
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbQuery;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panButton;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox gbPsnList;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private System.Windows.Forms.Panel palCount;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel palCorpInfo;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtOrgCode;
        private System.Windows.Forms.Label lblOrgCode;
        private System.Windows.Forms.Panel palTransInfo;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPsnName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboTransType;
        private System.Windows.Forms.Label label39;
        private C1.Win.C1Input.C1DateEdit txtCONFDATE;
        private System.Windows.Forms.Label label71;
        private C1.Win.C1Input.C1DateEdit txtPsnConfDate;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1List.C1Combo cboPsnTransType;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1List.C1Combo cboSex;
        private C1.Win.C1Input.C1DateEdit txtQueryConfDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnNew;
        private C1.Win.C1Input.C1DateEdit txtEndMonth;
        private System.Windows.Forms.Label label15;
        private C1.Win.C1Input.C1DateEdit txtStartMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1DateEdit txtQueryEndMonth;
        private C1.Win.C1Input.C1DateEdit txtQueryStartMonth;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Both facades and the wait window are created once per form and reused by every handler.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        private PersonFacade personFacade = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Replaced on each query, and grdPsnList_SelChange looks up the picked person in it by
        /// IDCARD, so it has to match what the grid shows.
        /// </summary>
        private DataTable dtTransInfo = new DataTable();      //保存查询到的农转非人员信息
        /// <summary>
        /// A view over a private copy of the dictionary table, so the row filter set in Load
        /// narrows only the person combo.
        /// </summary>
        private DataView dvPsnTransType = new DataView();  //个人农转非类别
        /// <summary>
        /// The ID card of the last grid row picked; btnSave uses it to find the same person again
        /// after it queries.
        /// </summary>
        private string sIdCard = "";

        public TransPeasantsCollectionForm()
        {
            InitializeComponent();
        }

        private void ClearGrid()
        {
            // Setting the row count to the fixed count removes every data row and keeps only the
            // header rows.
            grdPsnList.Rows.Count =grdPsnList.Rows.Fixed;
        }

        //清空单位登记事项信息
        private void ClearCorpInfo()
        {
            // Only the display fields are blanked here; corpInfo itself is left as it is and is
            // reset only on an employer change.
            txtSSN.Clear();
            txtCorpName.Clear();
            txtOrgCode.Clear();
            cboTransType.SelectedIndex = -1;
            txtCONFDATE.Value = null;
        }

        //清空人员信息
        private void ClearPsnInfo()
        {
            // txtPsnConfDate is left as it is; it is hidden and only grdPsnList_SelChange writes
            // to it.
            txtIDCard.Clear();
            txtPsnName.Clear();
            cboSex.SelectedIndex = -1;
            cboPsnTransType.SelectedIndex = -1;
            txtStartMonth.Value = null;
            txtEndMonth.Value = null;
        }

        /// <summary>
        /// Turns the editable person fields on or off together; grdPsnList_SelChange calls it with
        /// true and then locks txtIDCard again on its own.
        /// </summary>
        private void SetPsnInfoEnable(bool bFlag)
        {
            txtIDCard.Enabled = bFlag;
            txtPsnName.Enabled = bFlag;
            txtStartMonth.Enabled = bFlag;
            txtEndMonth.Enabled = bFlag;
            cboSex.Enabled = bFlag;
            cboPsnTransType.Enabled = bFlag;
        }

        //统计指定项目的个数
        private void PsnCount()
        {
            // The count excludes the fixed header rows.
            txtCountPsn.Value = grdPsnList.Rows.Count - grdPsnList.Rows.Fixed;
        }

        /// <summary>
        /// Returns the form to its state after Load: no employer, empty grid, a count of zero and
        /// New, Save and Delete all disabled.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            cboCorp.SelectedIndex = -1;
            txtQueryStartMonth.Clear();
            txtQueryEndMonth.Clear();
            txtQueryIdCard.Value = null;
            ClearGrid();
            ClearCorpInfo();
            ClearPsnInfo();
            PsnCount();
            SetPsnInfoEnable(false);
            btnNew.Enabled = false;
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Also run from btnDelete_Click and btnSave_Click to reload the list, which is why it
        /// never reads its sender or event arguments.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                ClearCorpInfo();
                ClearGrid();
                ClearPsnInfo();
                SetPsnInfoEnable(false);
                List<string> lParam = new List<string>();
                // The employer selection is checked before corpInfo is used, so corpInfo is only
                // read once a selection exists.
                if (cboCorp.SelectedIndex == -1)
                {
                    MessageBox.Show("请选择申报单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                    SetPsnInfoEnable(false);
                    return;
                }
                // corpInfo is set in cboCorp_SelectedValueChanged, so this check assumes a corp
                // was selected there. An empty TransType means the employer is not a conversion
                // employer and no people can be collected for it.
                if (corpInfo.TransType == "")
                {
                    MessageBox.Show("选择的单位不是农转非单位，不能进行农转非人员信息的采集！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SetPsnInfoEnable(false);
                    return;
                }
                // The selected value is the employer code, the same value
                // cboCorp_SelectedValueChanged passes to GetCorpinfo.
                lParam.Add(cboCorp.SelectedValue.ToString());    //参保单位代码
                lParam.Add(txtQueryIdCard.Text.Trim());    //公民身份号码
                // The query list is positional: corp, ID card, approval date, two blanks, start
                // month, end month. Empty strings keep the positions when a filter is not set.
                if (!string.IsNullOrEmpty(txtQueryConfDate.Text))
                {
                    // Dashes are removed, so a date of 2013-12-15 is sent as 20131215; the control
                    // is hidden in the designer, so this branch runs only if its text is set some
                    // other way.
                    lParam.Add(txtQueryConfDate.Text.Replace("-", ""));//单位依法批准征地日期
                }
                else
                {
                    lParam.Add("");
                }
                lParam.Add("");
                lParam.Add("");
                if (!string.IsNullOrEmpty(txtQueryStartMonth.Text))
                {
                    // The month fields use the yyyy-MM format, so 2013-12 is sent as 201312.
                    lParam.Add(txtQueryStartMonth.Text.Replace("-", ""));
                }
                else
                {
                    lParam.Add("");
                }
                if (!string.IsNullOrEmpty(txtQueryEndMonth.Text))
                {
                    lParam.Add(txtQueryEndMonth.Text.Replace("-", "")); 
                }
                else
                {
                    lParam.Add("");
                }
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // The employer fields are filled here and not when the employer is chosen, so they
                // appear only after a query that passed both checks.
                txtCorpName.Text = corpInfo.Name;
                txtSSN.Text = corpInfo.SSN;
                txtOrgCode.Text = corpInfo.OrgCode;
                cboTransType.SelectedValue = corpInfo.TransType;
                txtCONFDATE.Value = DataConvert.GetDisplayDatetimeEx(corpInfo.ConfDate);
                 
                dtTransInfo = personFacade.QueryTransInfo(lParam);
                if (dtTransInfo == null || dtTransInfo.Rows.Count <= 0)
                {
                    // An empty result is not an error: New is still enabled below, so the first
                    // person can be entered.
                    ControlCommon.Alert("没有查询到符合条件的农转非人员的信息,请进行采集！", txtIDCard);
                }
                else
                {
                    // The SelChange handler is detached while the grid is filled, so loading rows
                    // does not fire it against a half-filled table.
                    grdPsnList.SelChange -= grdPsnList_SelChange;
                    ControlCommon.FillGrid(grdPsnList, dtTransInfo);
                    grdPsnList.SelChange += grdPsnList_SelChange;
                    // Delete is enabled only when the query returned rows to tick.
                    btnDelete.Enabled = true;
                }
                PsnCount();
                // Save stays disabled until the user presses New or picks a row, because either
                // one has to set btnNew.Tag first.
                btnNew.Enabled = true;
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                waitWindow.Hide();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Prepares every combo before the user can choose an employer, and leaves the person
        /// fields and the New, Save and Delete buttons disabled; on an error the message is shown
        /// and the form stays open.
        /// </summary>
        private void TransPeasantsForm_Load(object sender, EventArgs e)
        {
            // The grid starts with only its header rows, so PsnCount and the row checks in
            // grdPsnList_SelChange begin from an empty list.
            grdPsnList.Rows.Count = grdPsnList.Rows.Fixed;
            waitWindow.Show("正在初始化窗体......");
            SetPsnInfoEnable(false);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                 //加载制定的企业类型中的企业信息
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
                // Both dictionaries are asked for in one comma-separated call, and the returned
                // tables are then read by these same names.
                string sDictionaryClass = "D_SEX,D_TransPeasants";
                DataSet dsDictionary = commonFacade.GetDictionaryExtension(sDictionaryClass);

                // The employer combo gets its own copy and no filter, because an employer's type
                // may be any code in the dictionary.
                cboTransType.DataSource = dsDictionary.Tables["D_TransPeasants"].Copy();
                cboTransType.DisplayMember = "NAME";
                cboTransType.ValueMember = "CODE";
                // Hides the first column of the dropdown; the same is done for the other two
                // combos below.
                cboTransType.Splits[0].DisplayColumns[0].Visible = false;

                // Copies of the table are used so the person combo's row filter does not affect
                // the employer combo, which must show every type.
                dvPsnTransType.Table = dsDictionary.Tables["D_TransPeasants"].Copy();
                cboPsnTransType.DataSource = dvPsnTransType;
                cboPsnTransType.DisplayMember = "NAME";
                cboPsnTransType.ValueMember = "CODE";
                cboPsnTransType.Splits[0].DisplayColumns[0].Visible = false;
                // People can take only codes 1 and 2, while the employer field shows the full
                // dictionary.
                dvPsnTransType.RowFilter = "CODE IN ('1','2')";

                // The sex combo uses the returned table directly, because it is never filtered.
                DataView dv = new DataView();
                dv.Table = dsDictionary.Tables["D_SEX"];
                cboSex.DataSource = dv;
                cboSex.DisplayMember = "NAME";
                cboSex.ValueMember = "CODE";
                cboSex.Splits[0].DisplayColumns[0].Visible = false;

                // These stay disabled until an employer is chosen and a query has run.
                btnNew.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                SetPsnInfoEnable(false);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Every change wipes the grid, the employer and person fields and the buttons, so nothing
        /// from the previous employer can be saved under the new one; the user has to query again
        /// before New is enabled.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            ClearGrid();
            ClearCorpInfo();
            ClearPsnInfo();
            PsnCount();
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
            btnNew.Enabled = false;
            // corpInfo is reset before the lookup, so a cleared selection or a failed lookup never
            // leaves the previous employer's data in place.
            corpInfo = null;
            if (cboCorp.SelectedIndex == -1)
                return;
            //1 取得单位基本信息
            DataSet dsReturn = commonFacade.GetCorpinfo(cboCorp.SelectedValue.ToString());
            //获取企业登记事项信息
            corpInfo = CorpCommon.setCorpInfo(dsReturn);
            // The same check is made again in btnQuery_Click, so a non-conversion employer cannot
            // reach the person list by either path.
            if (corpInfo.TransType == "")
            {
                MessageBox.Show("选择的单位不是农转非单位，不能进行农转非人员信息的采集！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetPsnInfoEnable(false);
                return;
            }
        }

        /// <summary>
        /// Loads the picked person into the edit fields and switches the form to update mode.
        /// </summary>
        private void grdPsnList_SelChange(object sender, System.EventArgs e)
        {
            // Row 0 is the fixed header row, and RowSel is negative when nothing is selected.
            if (grdPsnList.RowSel <= 0)
            {
                return;
            }
            // Kept in a field because btnSave_Click later needs it to find the row again after the
            // grid is reloaded.
            sIdCard = grdPsnList[grdPsnList.RowSel, "IDCARD"].ToString();
            // The ID card is spliced into the filter unescaped. The handler expects at least one
            // match in dtTransInfo.
            System.Data.DataRow[] drFind = dtTransInfo.Select(string.Format("IDCARD='{0}'", sIdCard));
            txtPsnName.Text = Convert.ToString(drFind[0]["PSNNAME"]);
            txtIDCard.Text = sIdCard;
            cboSex.SelectedValue = Convert.ToString(drFind[0]["SEX"]);
            cboPsnTransType.SelectedValue = Convert.ToString(drFind[0]["TRANSTYPE"]);
            // The hidden date field is filled too, though nothing in this form saves it.
            txtPsnConfDate.Value = DataConvert.GetDisplayDatetimeEx(drFind[0]["PSNCONFDATE"]);
            txtStartMonth.Value = DataConvert.GetDisplayDatetimeEx(drFind[0]["STARTMONTH"]);
            txtEndMonth.Value = DataConvert.GetDisplayDatetimeEx(drFind[0]["ENDMONTH"]);
            SetPsnInfoEnable(true);
            // In edit mode the ID card is the key, so it cannot be changed. The Tag "0" marks this
            // as an update when saving.
            txtIDCard.Enabled = false;
            btnSave.Enabled = true;
            btnDelete.Enabled = true;
            btnNew.Tag = "0";
        }

        /// <summary>
        /// Deletes every ticked person in one facade call and then queries again; with nothing
        /// ticked it only shows a message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion uses the rows whose "chksel" box is ticked, not the row currently selected.
            List<string> lsIdCard = ControlCommon.GetSelectKeyValueList("chksel", "IDCARD", grdPsnList);
            if (lsIdCard.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                waitWindow.Show("正在删除选中的人员信息.........");
                Cursor.Current = Cursors.WaitCursor;
                string sMsg = string.Empty;
                // A non-empty sMsg means the delete failed. In that case the grid is not reloaded.
                personFacade.DeleteTransInfo(lsIdCard, out sMsg);
                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "操作已成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The list is reloaded after a delete so the grid and the count show what was
                // removed.
                btnQuery_Click(btnQuery, new EventArgs());
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show("进行数据删除时发生错误！.\r\n" + ex.Message);
            }
            finally
            {
                waitWindow.Hide();
                // Runs on success, on a failure message and on an exception, so the count always
                // matches the rows the grid holds.
                PsnCount();
                Cursor.Current = Cursors.Default;
            }
        }

        //检查农转非人员信息填写完整性
        private bool CheckTransInfo()
        {
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                ControlCommon.Alert("请录入公民身份号码！", txtIDCard);
                return false;
            }
            if (string.IsNullOrEmpty(txtPsnName.Text.Trim()))
            {
                ControlCommon.Alert("请录入个人姓名！", txtPsnName);
                return false;
            }
            if (cboSex.SelectedIndex == -1)
            {
                ControlCommon.Alert("请选择性别！", cboSex);
                return false;
            }
            if (cboPsnTransType.SelectedIndex == -1)
            {
                ControlCommon.Alert("请选择农转非类别！", cboPsnTransType);
                return false;
            }
            // Both months must be present; equal start and end months pass, because only a
            // negative comparison result fails.
            if (string.IsNullOrEmpty(txtStartMonth.Text.Trim()) || string.IsNullOrEmpty(txtEndMonth.Text.Trim()))
            {
                ControlCommon.Alert("请录入补缴起止日期！", txtStartMonth);
                return false;
            }
            // Both months are stripped of dashes to "yyyyMM", so an ordinal string compare orders
            // them by date; for example "201403" is later than "201312".
            if (txtEndMonth.Text.Replace("-", "").CompareTo(txtStartMonth.Text.Replace("-", "")) < 0)
            {
                ControlCommon.Alert("补缴止日期不能早于补缴起日期！", txtEndMonth);
                return false;
            }
            // The employer's approval date is cut to its first six characters, its year and month,
            // so it compares with the month field; for example "20131215" gives "201312", and a
            // start month of 2013-11 is refused.
            if (txtStartMonth.Text.Replace("-", "").CompareTo(corpInfo.ConfDate.Substring(0, 6)) < 0)
            {
                ControlCommon.Alert("补缴起日期不能早于单位的依法征地日期！", txtStartMonth);
                return false;
            }
            return true;
        }

        /// <summary>
        /// General field checks run first, and the checks that apply only to new entries come after
        /// them, so an edit is never checked against the existing records.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckTransInfo())
                return;
            try
            {
                // Stays 0 for a new entry, which is then not selected again after saving.
                int rowIndex = 0;
                // The Tag holds "1" after New and "0" after a row is picked, and the same value is
                // sent as OPTYPE. This is a reference comparison between an object and a string,
                // so it relies on the Tag holding the same string instance that was assigned.
                if (btnNew.Tag == "1")
                {
                    string sMsg = "";
                    string sIDCard = "";
                    // New entries must be 18 characters and must not already exist. Edits skip
                    // these checks because the ID card field is locked.
                    if (txtIDCard.Text.Trim().Length != 18)
                    {
                        ControlCommon.Alert("公民身份号码为18位，请重新录入证件号码！", txtIDCard);
                        return;
                    }
                    // The formatted number returned in sIDCard is not used here; the text saved
                    // below is the trimmed field value.
                    if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sIDCard, out sMsg))
                    {
                        ControlCommon.Alert(sMsg, txtIDCard);
                        return;
                    }
                    // Only the ID card is passed, so the check is not given the employer.
                    if (personFacade.IsExistTransInfo(txtIDCard.Text.Trim()))
                    {
                        ControlCommon.Alert("已经存在该身份证号码的人员的农转非信息！", txtIDCard);
                        return;
                    }
                }
                else
                {
                    // The row index is taken before the re-query so the edited person can be
                    // selected again afterwards. It assumes the re-query returns the rows in the
                    // same order.
                    rowIndex = grdPsnList.FindRow(sIdCard, 1, grdPsnList.Cols["IDCARD"].Index, true);
                }
                waitWindow.Show("正在保存采集的农转非信息.......");
                Cursor.Current = Cursors.WaitCursor;
                // Builds an empty table with the columns SaveTransInfo expects, and exactly one
                // row is added to it.
                MakeTableInfo tbInfo = new MakeTableInfo();
                DataTable dtPsnTransInfo = tbInfo.MakePsnTransInfoDataTable();
                DataRow drTemp = dtPsnTransInfo.NewRow();
                drTemp["IDCARD"] = txtIDCard.Text.Trim();
                drTemp["NAME"] = txtPsnName.Text.Trim();
                drTemp["SEX"] = cboSex.SelectedValue.ToString();
                drTemp["TRANSTYPE"] = cboPsnTransType.SelectedValue.ToString();
                drTemp["OPERATOR"] = OperatorInfo.OperatorId;
                drTemp["CORPSN"] = corpInfo.CorpSN;
                // "1" is sent for an insert and "0" for an update, copied from the mode btnNew.Tag
                // holds.
                drTemp["OPTYPE"] = btnNew.Tag;
                // Months are stored as yyyyMM, matching the format CheckTransInfo compares.
                drTemp["STARTMONTH"] = txtStartMonth.Text.Trim().Replace("-", "");
                drTemp["ENDMONTH"] = txtEndMonth.Text.Trim().Replace("-", "");
                dtPsnTransInfo.Rows.Add(drTemp);
                string strMessage = "";
                if (personFacade.SaveTransInfo(dtPsnTransInfo, out strMessage))
                {
                    ControlCommon.Alert("个人农转非信息保存成功！", this);
                }
                else
                {
                    // On failure the method returns before querying again, so the entered values
                    // stay on screen to be corrected; finally still hides the wait window.
                    ControlCommon.Alert(strMessage);
                    return;
                }
                string sStartMonth = txtStartMonth.Text.Trim();
                string sEndMonth = txtEndMonth.Text.Trim();
                // Re-querying clears the person fields and the grid, so the months and the row
                // index are captured before this call. The call runs only after a successful
                // save.
                btnQuery_Click(null, null);
                // Equals compares the Tag by value here, unlike the reference comparison earlier
                // in this method.
                if (btnNew.Tag.Equals("1"))
                {
                    ClearPsnInfo();
                    // For a new entry the back-payment months are carried over to the next person,
                    // which speeds up entering a batch with the same period.
                    txtStartMonth.Value = sStartMonth;
                    txtEndMonth.Value = sEndMonth;
                }
                else
                {
                    grdPsnList.Select(rowIndex, 1);
                }
                // Runs after either branch, so the person fields end disabled and the user has to
                // pick a row or press New to edit again.
                SetPsnInfoEnable(false);
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the facade or the reload is shown as an alert,
                // and finally still restores the wait window and the cursor.
                ControlCommon.Alert(ex.Message);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when focus leaves the ID field. An empty field does nothing; a length other than 18
        /// only raises an alert and skips the lookup.
        /// </summary>
        private void txtIDCard_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
                return;
            string sMsg = "";
            string idCardFormt = "";
            if (txtIDCard.Text.Trim().Length != 18)
            {
                ControlCommon.Alert("公民身份号码应为18位，请重新录入。");
                return;
            }
            if (DataVerify.VerifyIdCardNo(txtIDCard.Text,out  idCardFormt, out sMsg))
            {
                // ToUpper turns a lowercase check character x into X, so the same person is always
                // stored under one spelling.
                txtIDCard.Text = idCardFormt.ToUpper();
                if (cboSex.SelectedIndex == -1)
                {
                    // On an 18-digit number the 17th character is odd for men and even for women.
                    // The remainder becomes the sex code: "1" for odd and "0" for even, so for
                    // example 7 gives "1". This only happens when no sex has been chosen.
                    cboSex.SelectedValue = Convert.ToString(Convert.ToInt32(idCardFormt.Substring(16, 1)) % 2);
                }
            }
            else
                if (!string.IsNullOrEmpty(sMsg))
                {
                    ControlCommon.Alert(sMsg, txtIDCard);
                }
            // The lookup runs even when the number failed verification. Fields the user has
            // already filled are never overwritten.
            DataTable dt = personFacade.GetPersonAllInfoByIDCard(new List<string>() { txtIDCard.Text.Trim() });
            // Only the first returned row is used, and a null or empty result leaves the fields
            // untouched.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                if (string.IsNullOrEmpty(txtPsnName.Text.Trim()))
                {
                    txtPsnName.Text = dr["NAME"].ToString();
                }
                if (cboSex.SelectedIndex == -1)
                {
                    cboSex.SelectedValue = dr["SEX"];
                }
                if (cboPsnTransType.SelectedIndex == -1)
                {
                    cboPsnTransType.SelectedValue = dr["TRANSTYPE"];
                }
            }

        }

        /// <summary>
        /// Switches to insert mode; SetPsnInfoEnable(true) also unlocks txtIDCard, which edit mode
        /// had locked.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            SetPsnInfoEnable(true);
            // The period fields are kept while the rest of the form is cleared, so a series of new
            // people can share the same months.
            string sStartMonth = txtStartMonth.Text.Trim();
            string sEndMonth = txtEndMonth.Text.Trim();
            ClearPsnInfo();
            txtStartMonth.Value = sStartMonth;
            txtEndMonth.Value = sEndMonth;
            btnNew.Tag = "1";
            btnSave.Enabled = true;
        }

        /// <summary>
        /// The form has KeyPreview on, so it receives key presses before the focused control and
        /// hands them to the shared FormKeyDown helper.
        /// </summary>
        private void TransPeasantsCollectionForm_KeyDown(object sender, KeyEventArgs e)
        {
             this.FormKeyDown(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls and wires every event handler used above. The month
        /// fields use the yyyy-MM format, which is why the handlers remove dashes to get yyyyMM.
        /// txtQueryConfDate and txtPsnConfDate and their labels are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransPeasantsCollectionForm));
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtQueryEndMonth = new C1.Win.C1Input.C1DateEdit();
            this.txtQueryStartMonth = new C1.Win.C1Input.C1DateEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtQueryConfDate = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panButton = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbPsnList = new System.Windows.Forms.GroupBox();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.palCount = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.palCorpInfo = new System.Windows.Forms.Panel();
            this.txtCONFDATE = new C1.Win.C1Input.C1DateEdit();
            this.label71 = new System.Windows.Forms.Label();
            this.cboTransType = new C1.Win.C1List.C1Combo();
            this.label39 = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtOrgCode = new System.Windows.Forms.TextBox();
            this.lblOrgCode = new System.Windows.Forms.Label();
            this.palTransInfo = new System.Windows.Forms.Panel();
            this.txtEndMonth = new C1.Win.C1Input.C1DateEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.txtStartMonth = new C1.Win.C1Input.C1DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPsnConfDate = new C1.Win.C1Input.C1DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.cboPsnTransType = new C1.Win.C1List.C1Combo();
            this.label5 = new System.Windows.Forms.Label();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPsnName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryEndMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryStartMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryConfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            this.panButton.SuspendLayout();
            this.gbPsnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.palCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.palCorpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCONFDATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).BeginInit();
            this.palTransInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnConfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnTransType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.label10);
            this.gbQuery.Controls.Add(this.txtQueryEndMonth);
            this.gbQuery.Controls.Add(this.txtQueryStartMonth);
            this.gbQuery.Controls.Add(this.label11);
            this.gbQuery.Controls.Add(this.txtQueryConfDate);
            this.gbQuery.Controls.Add(this.label8);
            this.gbQuery.Controls.Add(this.cboCorp);
            this.gbQuery.Controls.Add(this.txtQueryIdCard);
            this.gbQuery.Controls.Add(this.label9);
            this.gbQuery.Controls.Add(this.label6);
            this.gbQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbQuery.Location = new System.Drawing.Point(0, 0);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(659, 67);
            this.gbQuery.TabIndex = 1;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(514, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 376;
            this.label10.Text = "至";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryEndMonth
            // 
            this.txtQueryEndMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.ClearText = "&Clear";
            this.txtQueryEndMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryEndMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtQueryEndMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtQueryEndMonth.Calendar.TodayText = "&Today";
            this.txtQueryEndMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtQueryEndMonth.CustomFormat = "yyyy-MM";
            this.txtQueryEndMonth.EmptyAsNull = true;
            this.txtQueryEndMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQueryEndMonth.Location = new System.Drawing.Point(539, 37);
            this.txtQueryEndMonth.Name = "txtQueryEndMonth";
            this.txtQueryEndMonth.Size = new System.Drawing.Size(109, 21);
            this.txtQueryEndMonth.TabIndex = 375;
            this.txtQueryEndMonth.Tag = null;
            this.txtQueryEndMonth.UserCultureOverride = false;
            this.txtQueryEndMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtQueryStartMonth
            // 
            this.txtQueryStartMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.ClearText = "&Clear";
            this.txtQueryStartMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryStartMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtQueryStartMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.SelectedDate = new System.DateTime(2013, 12, 30, 0, 0, 0, 0);
            this.txtQueryStartMonth.Calendar.TodayText = "&Today";
            this.txtQueryStartMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtQueryStartMonth.CustomFormat = "yyyy-MM";
            this.txtQueryStartMonth.EmptyAsNull = true;
            this.txtQueryStartMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQueryStartMonth.Location = new System.Drawing.Point(402, 37);
            this.txtQueryStartMonth.Name = "txtQueryStartMonth";
            this.txtQueryStartMonth.Size = new System.Drawing.Size(106, 21);
            this.txtQueryStartMonth.TabIndex = 373;
            this.txtQueryStartMonth.Tag = null;
            this.txtQueryStartMonth.UserCultureOverride = false;
            this.txtQueryStartMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(323, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 374;
            this.label11.Text = "补缴起止日期";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryConfDate
            // 
            this.txtQueryConfDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtQueryConfDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtQueryConfDate.Calendar.ClearText = "&Clear";
            this.txtQueryConfDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryConfDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtQueryConfDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtQueryConfDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtQueryConfDate.Calendar.TodayText = "&Today";
            this.txtQueryConfDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtQueryConfDate.CustomFormat = "yyyy-MM-dd";
            this.txtQueryConfDate.EmptyAsNull = true;
            this.txtQueryConfDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQueryConfDate.Location = new System.Drawing.Point(595, 38);
            this.txtQueryConfDate.Name = "txtQueryConfDate";
            this.txtQueryConfDate.Size = new System.Drawing.Size(48, 21);
            this.txtQueryConfDate.TabIndex = 361;
            this.txtQueryConfDate.Tag = null;
            this.txtQueryConfDate.UserCultureOverride = false;
            this.txtQueryConfDate.Visible = false;
            this.txtQueryConfDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(542, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 362;
            this.label8.Text = "依法批准征地日期";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Visible = false;
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(90, 12);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(557, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryIdCard.Location = new System.Drawing.Point(90, 37);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Size = new System.Drawing.Size(221, 21);
            this.txtQueryIdCard.TabIndex = 2;
            this.txtQueryIdCard.Tag = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(7, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "申报单位名称";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(7, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "公民身份号码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panButton
            // 
            this.panButton.Controls.Add(this.btnNew);
            this.panButton.Controls.Add(this.btnDelete);
            this.panButton.Controls.Add(this.btnSave);
            this.panButton.Controls.Add(this.btnQuery);
            this.panButton.Controls.Add(this.btnClear);
            this.panButton.Controls.Add(this.btnExit);
            this.panButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButton.Location = new System.Drawing.Point(0, 425);
            this.panButton.Name = "panButton";
            this.panButton.Size = new System.Drawing.Size(659, 40);
            this.panButton.TabIndex = 3;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(339, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 29);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "新增[&N]";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(496, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 29);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除[&D]";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(420, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(260, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 29);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(183, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 29);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(573, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbPsnList
            // 
            this.gbPsnList.Controls.Add(this.grdPsnList);
            this.gbPsnList.Controls.Add(this.palCount);
            this.gbPsnList.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbPsnList.Location = new System.Drawing.Point(0, 67);
            this.gbPsnList.Name = "gbPsnList";
            this.gbPsnList.Size = new System.Drawing.Size(172, 358);
            this.gbPsnList.TabIndex = 5;
            this.gbPsnList.TabStop = false;
            this.gbPsnList.Text = "人员列表";
            // 
            // grdPsnList
            // 
            this.grdPsnList.ColumnInfo = resources.GetString("grdPsnList.ColumnInfo");
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdPsnList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.Rows.DefaultSize = 18;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnList.Size = new System.Drawing.Size(166, 308);
            this.grdPsnList.TabIndex = 1;
            this.grdPsnList.SelChange += new System.EventHandler(this.grdPsnList_SelChange);
            // 
            // palCount
            // 
            this.palCount.Controls.Add(this.txtCountPsn);
            this.palCount.Controls.Add(this.label30);
            this.palCount.Controls.Add(this.label29);
            this.palCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palCount.Location = new System.Drawing.Point(3, 325);
            this.palCount.Name = "palCount";
            this.palCount.Size = new System.Drawing.Size(166, 30);
            this.palCount.TabIndex = 0;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(30, 5);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(90, 21);
            this.txtCountPsn.TabIndex = 6;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(137, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "人";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "共";
            // 
            // palCorpInfo
            // 
            this.palCorpInfo.Controls.Add(this.txtCONFDATE);
            this.palCorpInfo.Controls.Add(this.label71);
            this.palCorpInfo.Controls.Add(this.cboTransType);
            this.palCorpInfo.Controls.Add(this.label39);
            this.palCorpInfo.Controls.Add(this.txtCorpName);
            this.palCorpInfo.Controls.Add(this.label31);
            this.palCorpInfo.Controls.Add(this.txtSSN);
            this.palCorpInfo.Controls.Add(this.label34);
            this.palCorpInfo.Controls.Add(this.txtOrgCode);
            this.palCorpInfo.Controls.Add(this.lblOrgCode);
            this.palCorpInfo.Location = new System.Drawing.Point(172, 67);
            this.palCorpInfo.Name = "palCorpInfo";
            this.palCorpInfo.Size = new System.Drawing.Size(487, 144);
            this.palCorpInfo.TabIndex = 6;
            // 
            // txtCONFDATE
            // 
            this.txtCONFDATE.BackColor = System.Drawing.SystemColors.Info;
            this.txtCONFDATE.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.BoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.ClearText = "&Clear";
            this.txtCONFDATE.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCONFDATE.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtCONFDATE.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtCONFDATE.Calendar.TodayText = "&Today";
            this.txtCONFDATE.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtCONFDATE.CustomFormat = "yyyy-MM-dd";
            this.txtCONFDATE.EmptyAsNull = true;
            this.txtCONFDATE.Enabled = false;
            this.txtCONFDATE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCONFDATE.Location = new System.Drawing.Point(145, 117);
            this.txtCONFDATE.Name = "txtCONFDATE";
            this.txtCONFDATE.Size = new System.Drawing.Size(133, 21);
            this.txtCONFDATE.TabIndex = 357;
            this.txtCONFDATE.Tag = null;
            this.txtCONFDATE.UserCultureOverride = false;
            this.txtCONFDATE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.ForeColor = System.Drawing.Color.Blue;
            this.label71.Location = new System.Drawing.Point(14, 120);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(125, 12);
            this.label71.TabIndex = 358;
            this.label71.Text = "单位依法批准征地日期";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTransType
            // 
            this.cboTransType.AddItemSeparator = ';';
            this.cboTransType.Caption = "";
            this.cboTransType.CaptionHeight = 17;
            this.cboTransType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboTransType.ColumnCaptionHeight = 18;
            this.cboTransType.ColumnFooterHeight = 18;
            this.cboTransType.ColumnHeaders = false;
            this.cboTransType.ContentHeight = 16;
            this.cboTransType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboTransType.EditorBackColor = System.Drawing.SystemColors.Info;
            this.cboTransType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTransType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTransType.EditorHeight = 16;
            this.cboTransType.Enabled = false;
            this.cboTransType.ExtendRightColumn = true;
            this.cboTransType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboTransType.Images"))));
            this.cboTransType.ItemHeight = 15;
            this.cboTransType.Location = new System.Drawing.Point(145, 90);
            this.cboTransType.MatchEntryTimeout = ((long)(2000));
            this.cboTransType.MaxDropDownItems = ((short)(5));
            this.cboTransType.MaxLength = 32767;
            this.cboTransType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboTransType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboTransType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboTransType.Size = new System.Drawing.Size(330, 22);
            this.cboTransType.TabIndex = 355;
            this.cboTransType.PropBag = resources.GetString("cboTransType.PropBag");
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(50, 95);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(89, 12);
            this.label39.TabIndex = 356;
            this.label39.Text = "单位农转非类别";
            // 
            // txtCorpName
            // 
            this.txtCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpName.BackColor = System.Drawing.SystemColors.Info;
            this.txtCorpName.Enabled = false;
            this.txtCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpName.Location = new System.Drawing.Point(145, 14);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(330, 21);
            this.txtCorpName.TabIndex = 0;
            this.txtCorpName.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(39, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(89, 12);
            this.label31.TabIndex = 354;
            this.label31.Text = "社会保险登记号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSN
            // 
            this.txtSSN.BackColor = System.Drawing.SystemColors.Info;
            this.txtSSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSSN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSSN.Location = new System.Drawing.Point(145, 42);
            this.txtSSN.MaxLength = 18;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(329, 21);
            this.txtSSN.TabIndex = 1;
            this.txtSSN.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(86, 18);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 352;
            this.label34.Text = "单位名称";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrgCode.BackColor = System.Drawing.SystemColors.Info;
            this.txtOrgCode.Enabled = false;
            this.txtOrgCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOrgCode.Location = new System.Drawing.Point(206, 66);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.ReadOnly = true;
            this.txtOrgCode.Size = new System.Drawing.Size(268, 21);
            this.txtOrgCode.TabIndex = 2;
            this.txtOrgCode.TabStop = false;
            // 
            // lblOrgCode
            // 
            this.lblOrgCode.AutoSize = true;
            this.lblOrgCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrgCode.ForeColor = System.Drawing.Color.Blue;
            this.lblOrgCode.Location = new System.Drawing.Point(3, 70);
            this.lblOrgCode.Name = "lblOrgCode";
            this.lblOrgCode.Size = new System.Drawing.Size(197, 12);
            this.lblOrgCode.TabIndex = 353;
            this.lblOrgCode.Text = "统一社会信用代码（组织机构代码）";
            this.lblOrgCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // palTransInfo
            // 
            this.palTransInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palTransInfo.Controls.Add(this.txtEndMonth);
            this.palTransInfo.Controls.Add(this.label15);
            this.palTransInfo.Controls.Add(this.txtStartMonth);
            this.palTransInfo.Controls.Add(this.label2);
            this.palTransInfo.Controls.Add(this.txtPsnConfDate);
            this.palTransInfo.Controls.Add(this.label7);
            this.palTransInfo.Controls.Add(this.cboPsnTransType);
            this.palTransInfo.Controls.Add(this.label5);
            this.palTransInfo.Controls.Add(this.cboSex);
            this.palTransInfo.Controls.Add(this.txtIDCard);
            this.palTransInfo.Controls.Add(this.label1);
            this.palTransInfo.Controls.Add(this.txtPsnName);
            this.palTransInfo.Controls.Add(this.label3);
            this.palTransInfo.Controls.Add(this.label4);
            this.palTransInfo.Location = new System.Drawing.Point(172, 217);
            this.palTransInfo.Name = "palTransInfo";
            this.palTransInfo.Size = new System.Drawing.Size(487, 194);
            this.palTransInfo.TabIndex = 7;
            // 
            // txtEndMonth
            // 
            this.txtEndMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndMonth.Calendar.ClearText = "&Clear";
            this.txtEndMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndMonth.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtEndMonth.Calendar.TodayText = "&Today";
            this.txtEndMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndMonth.CustomFormat = "yyyy-MM";
            this.txtEndMonth.EmptyAsNull = true;
            this.txtEndMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndMonth.Location = new System.Drawing.Point(357, 130);
            this.txtEndMonth.Name = "txtEndMonth";
            this.txtEndMonth.Size = new System.Drawing.Size(116, 21);
            this.txtEndMonth.TabIndex = 5;
            this.txtEndMonth.Tag = null;
            this.txtEndMonth.UserCultureOverride = false;
            this.txtEndMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(286, 133);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 364;
            this.label15.Text = "补缴止日期";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartMonth
            // 
            this.txtStartMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.ClearText = "&Clear";
            this.txtStartMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.SelectedDate = new System.DateTime(2014, 1, 6, 0, 0, 0, 0);
            this.txtStartMonth.Calendar.TodayText = "&Today";
            this.txtStartMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartMonth.CustomFormat = "yyyy-MM";
            this.txtStartMonth.EmptyAsNull = true;
            this.txtStartMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartMonth.Location = new System.Drawing.Point(145, 130);
            this.txtStartMonth.Name = "txtStartMonth";
            this.txtStartMonth.Size = new System.Drawing.Size(116, 21);
            this.txtStartMonth.TabIndex = 4;
            this.txtStartMonth.Tag = null;
            this.txtStartMonth.UserCultureOverride = false;
            this.txtStartMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(74, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 362;
            this.label2.Text = "补缴起日期";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPsnConfDate
            // 
            this.txtPsnConfDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtPsnConfDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtPsnConfDate.Calendar.ClearText = "&Clear";
            this.txtPsnConfDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPsnConfDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtPsnConfDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtPsnConfDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtPsnConfDate.Calendar.TodayText = "&Today";
            this.txtPsnConfDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtPsnConfDate.CustomFormat = "yyyy-MM-dd";
            this.txtPsnConfDate.EmptyAsNull = true;
            this.txtPsnConfDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPsnConfDate.Location = new System.Drawing.Point(145, 169);
            this.txtPsnConfDate.Name = "txtPsnConfDate";
            this.txtPsnConfDate.Size = new System.Drawing.Size(176, 21);
            this.txtPsnConfDate.TabIndex = 359;
            this.txtPsnConfDate.Tag = null;
            this.txtPsnConfDate.UserCultureOverride = false;
            this.txtPsnConfDate.Visible = false;
            this.txtPsnConfDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(14, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 360;
            this.label7.Text = "个人依法批准征地日期";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // cboPsnTransType
            // 
            this.cboPsnTransType.AddItemSeparator = ';';
            this.cboPsnTransType.Caption = "";
            this.cboPsnTransType.CaptionHeight = 17;
            this.cboPsnTransType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnTransType.ColumnCaptionHeight = 18;
            this.cboPsnTransType.ColumnFooterHeight = 18;
            this.cboPsnTransType.ColumnHeaders = false;
            this.cboPsnTransType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPsnTransType.ContentHeight = 16;
            this.cboPsnTransType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnTransType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnTransType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnTransType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnTransType.EditorHeight = 16;
            this.cboPsnTransType.ExtendRightColumn = true;
            this.cboPsnTransType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnTransType.Images"))));
            this.cboPsnTransType.ItemHeight = 15;
            this.cboPsnTransType.Location = new System.Drawing.Point(145, 97);
            this.cboPsnTransType.MatchEntryTimeout = ((long)(2000));
            this.cboPsnTransType.MaxDropDownItems = ((short)(5));
            this.cboPsnTransType.MaxLength = 32767;
            this.cboPsnTransType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnTransType.Name = "cboPsnTransType";
            this.cboPsnTransType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnTransType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnTransType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnTransType.Size = new System.Drawing.Size(329, 22);
            this.cboPsnTransType.TabIndex = 3;
            this.cboPsnTransType.PropBag = resources.GetString("cboPsnTransType.PropBag");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(50, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 358;
            this.label5.Text = "个人农转非类别";
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
            this.cboSex.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSex.ColumnCaptionHeight = 18;
            this.cboSex.ColumnFooterHeight = 18;
            this.cboSex.ColumnHeaders = false;
            this.cboSex.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboSex.ContentHeight = 16;
            this.cboSex.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSex.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSex.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSex.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSex.EditorHeight = 16;
            this.cboSex.ExtendRightColumn = true;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(145, 66);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.Size = new System.Drawing.Size(176, 22);
            this.cboSex.TabIndex = 2;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // txtIDCard
            // 
            this.txtIDCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIDCard.BackColor = System.Drawing.SystemColors.Window;
            this.txtIDCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(145, 6);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(328, 21);
            this.txtIDCard.TabIndex = 0;
            this.txtIDCard.TabStop = false;
            this.txtIDCard.Validated += new System.EventHandler(this.txtIDCard_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(110, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 354;
            this.label1.Text = "姓名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPsnName
            // 
            this.txtPsnName.BackColor = System.Drawing.SystemColors.Window;
            this.txtPsnName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPsnName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPsnName.Location = new System.Drawing.Point(145, 36);
            this.txtPsnName.MaxLength = 20;
            this.txtPsnName.Name = "txtPsnName";
            this.txtPsnName.Size = new System.Drawing.Size(330, 21);
            this.txtPsnName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(62, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 352;
            this.label3.Text = "公民身份号码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(110, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 353;
            this.label4.Text = "性别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TransPeasantsCollectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 465);
            this.Controls.Add(this.palTransInfo);
            this.Controls.Add(this.palCorpInfo);
            this.Controls.Add(this.gbPsnList);
            this.Controls.Add(this.panButton);
            this.Controls.Add(this.gbQuery);
            this.KeyPreview = true;
            this.Name = "TransPeasantsCollectionForm";
            this.Text = "农转非延迟补缴信息申报";
            this.Load += new System.EventHandler(this.TransPeasantsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransPeasantsCollectionForm_KeyDown);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryEndMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryStartMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryConfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            this.panButton.ResumeLayout(false);
            this.gbPsnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.palCount.ResumeLayout(false);
            this.palCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.palCorpInfo.ResumeLayout(false);
            this.palCorpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCONFDATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).EndInit();
            this.palTransInfo.ResumeLayout(false);
            this.palTransInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnConfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnTransType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
