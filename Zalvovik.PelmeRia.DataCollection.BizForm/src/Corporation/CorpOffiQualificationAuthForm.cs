/*
 * Lets an operator pick a unit, list the units under it that may be qualified, and view, set or
 * change one unit's supplementary medical insurance qualification: flag, unit category, fee type
 * and six headcounts. The query button fills the grid, and the grid's selection handler loads the
 * chosen unit's M_CORP_OFFI data into dsCorpOffiInfo and sets isNewAuthen. CheckData and the
 * change save both read row 0 of that dataset, so a unit must be selected before saving. Save then
 * takes one of two paths: a first qualification builds a fresh row, while a change copies the
 * edited table. Both paths add a change-detail table and a change-record table before calling the
 * facade.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Corporation
{
    /// <summary>
    /// 公务员医疗补助单位认定
    /// </summary>
    public partial class CorpOffiQualificationAuthForm : Form
    {
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turns the editable qualification inputs on or off as a group. The flag handler and the
        /// grid selection handler call this when a unit is or is not qualified; the fee type
        /// handler later adjusts the two funding counts on its own.
        /// </summary>
        private void SetFormEnableORNot(bool bFlag)
        {
            this.cboOffiFlag.Enabled = bFlag;
            this.cboOffiCorpType.Enabled = bFlag;
            this.cboOffiCorpFeeType.Enabled = bFlag;
            this.txtActualNum.Enabled = bFlag;
            this.txtApproveNum.Enabled = bFlag;
            // The government-funded count stays disabled whatever bFlag is. Only
            // cboOffiCorpFeeType_SelectedValueChanged enables it, for fee type "1" or "3".
            this.txtCaizhengNum.Enabled = false;
            this.txtCorpFeeNum.Enabled = bFlag;
            this.txtZaizhiNum.Enabled = bFlag;
            this.txtRetireNum.Enabled = bFlag;
        }

        /// <summary>
        /// Blanks the detail panel. The numeric boxes get null rather than 0, so their Text is
        /// empty until a handler or a loaded record fills them. The grid and the unit combo are
        /// left as they are.
        /// </summary>
        private void ClearScreen()
        {
            this.txtSSN.Clear();
            this.txtCorpName.Clear();
            this.txtSuperCorpName.Clear();
            this.cboOffiFlag.SelectedIndex = -1;
            this.cboOffiCorpType.SelectedIndex = -1;
            this.cboOffiCorpFeeType.SelectedIndex = -1;
            this.txtActualNum.Value = null;
            this.txtApproveNum.Value = null;
            this.txtCaizhengNum.Value = null;
            this.txtCorpFeeNum.Value = null;
            this.txtZaizhiNum.Value = null;
            this.txtRetireNum.Value = null;
        }

        /// <summary>
        /// 初始化人数录入框
        /// </summary>
        private void InitForm()
        {
            // Puts 0 in every count box. This contrasts with ClearScreen, which leaves them null.
            this.txtActualNum.Value = 0;
            this.txtApproveNum.Value = 0;
            this.txtCaizhengNum.Value = 0;
            this.txtCorpFeeNum.Value = 0;
            this.txtZaizhiNum.Value = 0;
            this.txtRetireNum.Value = 0;
        }

        /// <summary>
        /// 存盘前，检验数据的完整性和正确性
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Checks run in this order: flag chosen, eligibility when the flag is switching to
            // "1", required fields and headcount ranges, fee type consistency, and finally the
            // counts against people already in the system. The first failure shows a message,
            // usually moves focus to the field at fault, and returns false.
            if (this.cboOffiFlag.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请录入单位公费医疗补充医疗保险补助标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboOffiFlag.Focus();
                return false;
            }

            // The eligibility checks run only when the chosen flag differs from the stored one.
            // Re-saving an already qualified unit therefore skips them.
            if (!dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["CorpOffiFlag"].Equals(this.cboOffiFlag.SelectedValue.ToString()))
            {
                if (cboOffiFlag.SelectedValue.ToString() == "1")
                {
                    // BELONG codes "1" and "9" are refused outright; the message names them as
                    // central and other.
                    if (dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["BELONG"].ToString() == "1" || dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["BELONG"].ToString() == "9")
                    {
                        MessageBox.Show(this, "该单位的隶属关系为“中央”或“其他”，不能进行公费医疗补充医疗保险资格认定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // A unit with a superior is looked up again through the same facade query. If
                    // the superior has no M_CORP_OFFI row, the checks are skipped. Otherwise the
                    // superior must itself carry a flag other than "0" and must have the same
                    // BELONG code.
                    if (dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["SUPERIORCORP_CORPSN"] != null && dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["SUPERIORCORP_CORPSN"].ToString() != "")
                    {
                        DataSet dsSuperiorCorp = corpFacade.QueryOffiCorpInfo(dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["SUPERIORCORP_CORPSN"].ToString(), AppVersionInfo.App_info, false);
                        if (dsSuperiorCorp.Tables["M_CORP_OFFI"].Rows.Count > 0)
                        {
                            if (dsSuperiorCorp.Tables["M_CORP_OFFI"].Rows[0]["CorpOFFIFLAG"] == null || dsSuperiorCorp.Tables["M_CORP_OFFI"].Rows[0]["CorpOFFIFLAG"].ToString() == "0")
                            {
                                MessageBox.Show(this, "该单位的上级单位不是享受公费医疗补充医疗保险的单位，该单位不能进行公费医疗补充医疗保险资格认定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            if (!dsSuperiorCorp.Tables["M_CORP_OFFI"].Rows[0]["BELONG"].Equals(dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["BELONG"]))
                            {
                                MessageBox.Show(this, "该单位的隶属关系与其上级单位的隶属关系不一致，请修改后再进行单位公费医疗补充医疗保险资格认定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                }
            }

            // For a qualified unit, category and fee type must be selected and all four headcount
            // boxes must be non-empty. An empty box is caught here before the Convert.ToInt32
            // calls below parse the text.
            if (cboOffiFlag.SelectedValue.ToString() == "1")
            {
                if (cboOffiCorpType.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险单位类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboOffiCorpType.Focus();
                    return false;
                }

                if (cboOffiCorpFeeType.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险缴费方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboOffiCorpFeeType.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtApproveNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入编办批准编制人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtApproveNum.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtActualNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入单位实际配编人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtActualNum.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtZaizhiNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入享受公费医疗补充医疗保险补助在职人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtZaizhiNum.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtRetireNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入享受公费医疗补充医疗保险补助退休人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtRetireNum.Focus();
                    return false;
                }
                // Approved, actual and in-service headcounts must form a non-increasing chain. For
                // example, approved 20, actual 15, in-service 12 passes, but actual 21 against
                // approved 20 fails at this check.
                if (Convert.ToInt32(this.txtApproveNum.Text.Trim()) < Convert.ToInt32(this.txtActualNum.Text.Trim()))
                {
                    MessageBox.Show(this, "“单位实际配编人数”不能大于“编办批准编制人数”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtActualNum.Focus();
                    return false;
                }

                if (Convert.ToInt32(this.txtActualNum.Text.Trim()) < Convert.ToInt32(this.txtZaizhiNum.Text.Trim()))
                {
                    MessageBox.Show(this, "“享受公费医疗补充医疗保险补助在职人数”不能大于“单位实际配编人数”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtZaizhiNum.Focus();
                    return false;
                }

                // The in-service count must equal the government-funded count plus the unit-paid
                // count, with an empty box taken as 0. For example, 12 = 8 + 4 passes, while 12
                // against 8 + 3 fails.
                if (Convert.ToInt32(this.txtZaizhiNum.Text.Trim()) != DataConvert.ConvertObjectToDecimalDefaultZero(this.txtCaizhengNum.Text) + DataConvert.ConvertObjectToDecimalDefaultZero(this.txtCorpFeeNum.Text))
                {
                    MessageBox.Show(this, "“享受公费医疗补充医疗保险补助在职人数”必须等于“财政拨款人数”与“单位缴费人数”之和！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtZaizhiNum.Focus();
                    return false;
                }

            }

            // The fee type decides which funding counts may be filled. Type "1" needs a
            // government-funded count and a unit-paid count of empty or "0". Type "2" is the
            // reverse. Any other selected value needs both boxes non-empty.
            if (this.cboOffiCorpFeeType.SelectedValue != null)
            {
                if (cboOffiCorpFeeType.SelectedValue.ToString() == "1") //财政拨款
                {
                    if (string.IsNullOrEmpty(this.txtCaizhengNum.Text))
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“财政拨款”时，必须录入财政拨款人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtCaizhengNum);
                        return false;
                    }
                    if (!string.IsNullOrEmpty(this.txtCorpFeeNum.Text) && this.txtCorpFeeNum.Text.Trim() != "0")
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“财政拨款”时，不可录入单位缴费人数！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtCaizhengNum);
                        return false;
                    }
                } 
                else if (cboOffiCorpFeeType.SelectedValue.ToString() == "2") //单位缴费
                {
                    if (string.IsNullOrEmpty(this.txtCorpFeeNum.Text))
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“单位缴费”时，必须录入单位缴费人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtCorpFeeNum);
                        return false;
                    }
                    if (!string.IsNullOrEmpty(this.txtCaizhengNum.Text) && this.txtCaizhengNum.Text.Trim() != "0")
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“单位缴费”时，不可录入财政拨款人数！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtCorpFeeNum);
                        return false;
                    }
                }
                else  //混合方式
                {
                    if (string.IsNullOrEmpty(this.txtCorpFeeNum.Text) || string.IsNullOrEmpty(this.txtCaizhengNum.Text))
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“混合方式”时，必须录入单位缴费人数和财政拨款人数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtCorpFeeNum);
                        return false;
                    }
                }                
            }

            // A count that differs from the stored value is checked against the facade's count of
            // people currently enjoying the benefit in this unit. For example, stored in-service
            // 10, entered 8, facade reports 9: the save is rejected because 9 > 8. If the value is
            // unchanged, no facade call is made.
            if (this.cboOffiFlag.SelectedValue.ToString() == "1")
            {
                int personnum = 0;
                int totalnumnum = 0;
                int nZaiZhiNum = dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["ZaizhiNum"] == DBNull.Value ? 0 : Convert.ToInt32(dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["ZaizhiNum"]);
                int nRetireNum = dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["RetireNum"] == DBNull.Value ? 0 : Convert.ToInt32(dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["RetireNum"]);
                if (nZaiZhiNum != Convert.ToInt32(this.txtZaizhiNum.Text.Trim()))
                {
                    personnum = 0;
                    totalnumnum = 0;
                    // The unit key is read from the grid's current row. The second argument is "1"
                    // for the in-service check here and "2" for the retired check below; only
                    // personnum is used from the out values.
                    corpFacade.IsPersonInCorpCanTransOffi(this.gridCorpList.Rows[this.gridCorpList.Row]["corpsn"].ToString(), "1",
                        AppVersionInfo.App_info, out personnum, out totalnumnum);
                    if (personnum > Convert.ToInt32(this.txtZaizhiNum.Text.Trim()))
                    {
                        MessageBox.Show(this, "录入的“享受公费医疗补充医疗保险补助在职人数”小于当前系统中享受公费医疗补助的在职人数\n\r，请重新录入！"
                            , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtZaizhiNum);
                        return false;
                    }

                }
                if (nRetireNum != Convert.ToInt32(this.txtRetireNum.Text.Trim()))
                {
                    personnum = 0;
                    totalnumnum = 0;
                    corpFacade.IsPersonInCorpCanTransOffi(this.gridCorpList.Rows[this.gridCorpList.Row]["corpsn"].ToString(), "2",
                        AppVersionInfo.App_info, out personnum, out totalnumnum);
                    if (personnum > Convert.ToInt32(this.txtRetireNum.Text.Trim()))
                    {
                        MessageBox.Show(this, "录入的“享受公费医疗补充医疗保险补助退休人数”小于当前系统中享受公费医疗补助的退休人数\n\r，请重新录入！"
                            , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtRetireNum);
                        return false;
                    }

                }

            }
            return true;
        }

        /// <summary>
        /// Copies every edited control value into row 0 of dsCorpOffiInfo's M_CORP_OFFI table. The
        /// row's current version then differs from its original version wherever the user changed
        /// something.
        /// </summary>
        private void SetNewValues()
        {
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["CorpOffiFlag"] = cboOffiFlag.SelectedValue == null ? null : cboOffiFlag.SelectedValue.ToString();
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["OffiCorpType"] = cboOffiCorpType.SelectedValue == null ? null : cboOffiCorpType.SelectedValue.ToString();
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["CorpOffiFeeType"] = cboOffiCorpFeeType.SelectedValue == null ? null : cboOffiCorpFeeType.SelectedValue.ToString();
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["RetireNum"] = txtRetireNum.Value == null ? null : txtRetireNum.Value;
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["ZaizhiNum"] = txtZaizhiNum.Value == null ? null : txtZaizhiNum.Value;
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["CaizhengNum"] = txtCaizhengNum.Value == null ? null : txtCaizhengNum.Value;
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["CorpFeeNum"] = txtCorpFeeNum.Value == null ? null : txtCorpFeeNum.Value;
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["ApproveNum"] = txtApproveNum.Value == null ? null : txtApproveNum.Value;
            dsCorpOffiInfo.Tables["M_CORP_OFFI"].Rows[0]["ActualNum"] = txtActualNum.Value == null ? null : txtActualNum.Value;
        }

        /// <summary>
        /// 检查数据是否发生改变
        /// </summary>
        /// <returns></returns>
        private bool CheckDataChanged()
        {
            // This has a side effect: SetNewValues writes the form values into dsCorpOffiInfo. The
            // change save relies on this, because it copies that table right after this call.
            bool blnHasChanged = false;
            SetNewValues();
            if (DataConvert.DataInRecordSetHasChanged(dsCorpOffiInfo))
            {
                blnHasChanged = true;
            }

            return blnHasChanged;
        }

        /// <summary>
        /// 获取明细表中各字段的显示值
        /// </summary>
        /// <param name="dsCorpOffiInfo"></param>
        /// <returns></returns>
        private DataTable SaveChgDetailInfo(DataSet dsCorpOffiInfo)
        {
            // Builds one change-detail row for each column whose trimmed string value differs
            // between the original and current versions of row 0. GetDisplayValue from the facade
            // supplies the readable text for both values. The parameter hides the field of the
            // same name, so the caller's dataset is used, and it must contain a table named
            // M_CORP_OFFI.
            DataTable corpChgDetailDT = makeTableInfo.MakeOffiCorpChgDetailDataTable();

            string dispstr1, dispstr2, strNewValue, strOldValue;

            string TableName = dsCorpOffiInfo.Tables["M_CORP_OFFI"].TableName;
            strOldValue = string.Empty;
            strNewValue = string.Empty;
            for (int i = 0; i < dsCorpOffiInfo.Tables[TableName].Columns.Count; i++)
            {
                string ColumnName = dsCorpOffiInfo.Tables[TableName].Columns[i].ColumnName.ToUpper();
                // Key and identity columns and OPERATOR never produce detail rows.
                if (ColumnName == "CORPSN" || ColumnName == "SSN" || ColumnName == "CORPNAME" || ColumnName == "OPERATOR") continue;
                // A newly added row has no original version, so its old value is taken as empty.
                // On first qualification, every column with a non-empty value becomes a detail
                // row.
                if (dsCorpOffiInfo.Tables[TableName].Rows[0].RowState == DataRowState.Added)
                {
                    strOldValue = "";
                }
                else
                {
                    if (dsCorpOffiInfo.Tables[TableName].Rows[0][i, DataRowVersion.Original] == null)
                        strOldValue = "";
                    else
                        strOldValue = dsCorpOffiInfo.Tables[TableName].Rows[0][i, DataRowVersion.Original].ToString();
                }
                if (dsCorpOffiInfo.Tables[TableName].Rows[0][i, DataRowVersion.Current] == null)
                    strNewValue = "";
                else
                    strNewValue = dsCorpOffiInfo.Tables[TableName].Rows[0][i, DataRowVersion.Current].ToString();
                
                // For example, RETIRENUM with original "3" and current "5" yields a detail row
                // holding old "3" and new "5" plus their display values. A null or whitespace-only
                // change on both sides yields nothing.
                if (!strOldValue.Trim().Equals(strNewValue.Trim()))
                {
                    corpFacade.GetDisplayValue(TableName, ColumnName, strOldValue, strNewValue, out dispstr1, out dispstr2);
                    DataRow corpChgDetailDR = corpChgDetailDT.NewRow();
                    corpChgDetailDR["TABLENAME"] = TableName;
                    corpChgDetailDR["FIELDNAME"] = ColumnName;
                    corpChgDetailDR["OLDVALUE"] = strOldValue;
                    corpChgDetailDR["OLDDISPLAYVALUE"] = dispstr1;
                    corpChgDetailDR["NEWVALUE"] = strNewValue;
                    corpChgDetailDR["NEWDISPLAYVALUE"] = dispstr2;
                    corpChgDetailDT.Rows.Add(corpChgDetailDR);
                }
            }
            return corpChgDetailDT;
        }

        public CorpOffiQualificationAuthForm()
        {
            InitializeComponent();
        }

        private void CorpOffiQualificationAuthForm_Load(object sender, EventArgs e)
        {
            // Inputs start disabled until a unit is selected. The unit combo and three dictionary
            // combos are filled here, and any failure is reported in a message box, leaving the
            // form open.
            ImeConverter.SetIme(this);
            //初始化录入控件为不可用状态
            this.SetFormEnableORNot(false);
            this.gridCorpList.AutoSizeCols();

            // These three dictionary tables feed the flag, category and fee type combos. Each is
            // bound with NAME shown and CODE as the value.
            string dictNames = "D_CORPOFFIFLAG,D_OFFICORPTYPE,D_CORPOFFIFEETYPE";
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //加载操作员所属单位
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name", "SSN", new string[] { "CorpSN" }, false);

                //加载字典表信息
                DataSet dsDictionary = this.commonFacade.GetDictionaryExtension(dictNames);

                //单位公费医疗补充医疗保险补助标识
                cboOffiFlag.DataSource = dsDictionary.Tables["D_CORPOFFIFLAG"];
                cboOffiFlag.DisplayMember = "NAME";
                cboOffiFlag.ValueMember = "CODE";
                // The first display column of each dictionary combo is hidden, so only the
                // remaining columns show in the drop-down.
                cboOffiFlag.Splits[0].DisplayColumns[0].Visible = false; //隐藏第一列

                //单位公费医疗补充医疗保险补助类别
                cboOffiCorpType.DataSource = dsDictionary.Tables["D_OFFICORPTYPE"];
                cboOffiCorpType.DisplayMember = "NAME";
                cboOffiCorpType.ValueMember = "CODE";
                cboOffiCorpType.Splits[0].DisplayColumns[0].Visible = false; //隐藏第一列

                //单位公费医疗补充医疗保险补助缴费方式
                dvCorpOffiFeeType.Table = dsDictionary.Tables["D_CORPOFFIFEETYPE"];
                cboOffiCorpFeeType.DataSource = dvCorpOffiFeeType;
                cboOffiCorpFeeType.DisplayMember = "NAME";
                cboOffiCorpFeeType.ValueMember = "CODE";
                cboOffiCorpFeeType.Splits[0].DisplayColumns[0].Visible = false; //隐藏第一列
                // The fee type list is filtered to code "2" only, so codes "1" and "3" cannot be
                // picked from the drop-down, though the handlers and CheckData still handle them.
                this.dvCorpOffiFeeType.RowFilter = "CODE IN ('2')";

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Shrinking the row count to the fixed rows empties the grid. The detail panel is
            // reset before querying, so a failed query leaves nothing from the previous unit on
            // screen.
            this.gridCorpList.Rows.Count = this.gridCorpList.Rows.Fixed;
            ClearScreen();
            this.SetFormEnableORNot(false);
            this.txtCountCorp.Text = "0";

            try
            {
                // Dropping the loaded record means a later save cannot act on the previous unit's
                // data.
                dsCorpOffiInfo = null;

                this.waitWindow.Show("正在查询单位信息 ......");
                Cursor.Current = Cursors.WaitCursor;

                string CorpSN = "";
                if (cboCorp.SelectedIndex >= 0)
                {
                    CorpSN = Convert.ToString(cboCorp.SelectedValue);
                }
                else
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // This return is inside the try block, so the finally block still hides the
                    // wait window and restores the cursor.
                    return;
                }

                this.gridCorpList.SetDataBinding(null, null);

                DataSet ds = corpFacade.GetCorpForQualify(CorpSN,
                    OperatorInfo.CorpSn,
                    AppVersionInfo.App_info);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, "没有符合公费医疗补充医疗保险资格认定的单位，单位必须参加医疗才可进行资格认定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //只有隶属关系是 市、区、县 的单位才能进行资格认定
                if (ds.Tables[0].Rows[0]["BELONG"].ToString() != "4"
                    && ds.Tables[0].Rows[0]["BELONG"].ToString() != "41"
                    && ds.Tables[0].Rows[0]["BELONG"].ToString() != "5")
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, "单位的隶属关系不是“市、区、县”，不能进行资格认定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The selection handler is detached while the grid is refilled so that it does not
                // fire during filling. It is reattached afterwards, and the first unit is then
                // loaded once explicitly.
                this.gridCorpList.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(gridCorpList_AfterSelChange);
                ControlCommon.FillGrid(this.gridCorpList, ds.Tables[0]);
                this.gridCorpList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(gridCorpList_AfterSelChange);
                // Row 1 is the first data row under the header row. The handler is called directly
                // because it was detached while the grid was filled.
                this.gridCorpList.Select(1, 1);
                this.gridCorpList_AfterSelChange(this.btnQuery, null);
                // The count shown excludes the header rows. For example, 5 total rows with 1 fixed
                // shows 4.
                this.txtCountCorp.Text = Convert.ToString(this.gridCorpList.Rows.Count - this.gridCorpList.Rows.Fixed);
                this.btnSave.Enabled = true;
            }
            finally
            {
                this.waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        //列表选择触发事件
        private void gridCorpList_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // The panel is cleared even when nothing is loaded afterwards, so an empty grid or a
            // header selection leaves blank fields.
            ClearScreen();
            if (this.gridCorpList.Rows.Count == this.gridCorpList.Rows.Fixed)
            {
                return;
            }

            int nRow = this.gridCorpList.RowSel;
            // Row 0 is the header row, so selecting it loads nothing.
            if (nRow == 0)
            {
                return;
            }

            //获取左侧行对应的单位的公费医疗补充医疗保险相关信息
            this.dsCorpOffiInfo = this.corpFacade.QueryOffiCorpInfo(this.gridCorpList.Rows[nRow]["corpsn"].ToString(), AppVersionInfo.App_info, false);
          
            DataRow dr = this.dsCorpOffiInfo.Tables[0].Rows.Count > 0 ? this.dsCorpOffiInfo.Tables[0].Rows[0] : null;
            // An empty result leaves dr null and counts as a unit never qualified. A missing or
            // empty CORPOFFIFLAG marks a unit never qualified: only the flag
            // combo is enabled, it defaults to "0", and the next save takes the
            // first-qualification path.
            if (this.dsCorpOffiInfo.Tables[0].Rows.Count == 0 || this.dsCorpOffiInfo.Tables[0].Rows[0]["CORPOFFIFLAG"] == DBNull.Value || this.dsCorpOffiInfo.Tables[0].Rows[0]["CORPOFFIFLAG"].ToString() == "")
            {
                this.txtSSN.Text = this.gridCorpList.Rows[nRow]["SSN"].ToString();
                this.txtCorpName.Text = this.gridCorpList.Rows[nRow]["NAME"].ToString();
                this.txtSuperCorpName.Text = dr == null ? "" : dr["SUPERCORPNAME"].ToString();

                this.cboOffiFlag.SelectedValue = "0";
                this.cboOffiFlag.Enabled = true;
                this.isNewAuthen = true;
                return;
            }

            // An already qualified unit gets every input enabled and its stored values shown.
            SetFormEnableORNot(true);
            this.txtSSN.Text = dr["SSN"].ToString();
            this.txtCorpName.Text = dr["CORPNAME"].ToString();
            this.txtSuperCorpName.Text = dr["SUPERCORPNAME"].ToString();
            this.cboOffiFlag.SelectedValue = dr["CORPOFFIFLAG"] == null ? "" : dr["CORPOFFIFLAG"].ToString();
            this.cboOffiCorpFeeType.SelectedValue = dr["CORPOFFIFEETYPE"] == null ? "" : dr["CORPOFFIFEETYPE"].ToString();
            this.cboOffiCorpType.SelectedValue = dr["OFFICORPTYPE"] == null ? "" : dr["OFFICORPTYPE"].ToString();
            // The counts are assigned after both combos because the combos' change handlers, when
            // they run, reset these boxes to 0 or null. A DBNull count shows as 0.
            this.txtActualNum.Value = dr["ACTUALNUM"] == DBNull.Value ? 0 : dr["ACTUALNUM"];
            this.txtApproveNum.Value = dr["APPROVENUM"] == DBNull.Value ? 0 : dr["APPROVENUM"];
            this.txtCaizhengNum.Value = dr["CAIZHENGNUM"] == DBNull.Value ? 0 : dr["CAIZHENGNUM"];
            this.txtCorpFeeNum.Value = dr["CORPFEENUM"] == DBNull.Value ? 0 : dr["CORPFEENUM"];
            this.txtRetireNum.Value = dr["RETIRENUM"] == DBNull.Value ? 0 : dr["RETIRENUM"];
            this.txtZaizhiNum.Value = dr["ZAIZHINUM"] == DBNull.Value ? 0 : dr["ZAIZHINUM"];
            this.isNewAuthen = false;
        }

        /// <summary>
        /// 清除按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The selection handler is detached while the grid is emptied and the unit combo
            // cleared, so that it does not run on the shrinking grid; it is reattached at the end.
            // Save stays disabled until the next successful query.
            this.gridCorpList.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(gridCorpList_AfterSelChange);
            this.gridCorpList.Rows.Count = this.gridCorpList.Rows.Fixed;
            ControlCommon.ClearCombo(cboCorp);
            ClearScreen();
            this.SetFormEnableORNot(false);
            this.txtCountCorp.Text = "0";
            this.gridCorpList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(gridCorpList_AfterSelChange);

            this.btnSave.Enabled = false;
            this.btnPrint.Enabled = false;
        }
        
        //保存处理
        private void btnSave_Click(object sender, EventArgs e)
        {

            // dsAll is filled with up to three tables, in this order: the qualification table, the
            // change details and the change record. The facade then receives it in one call.
            string errMsg = string.Empty;
            DataSet dsAll = new DataSet();
            dsAll.Locale = System.Globalization.CultureInfo.InvariantCulture;

            //检验数据是否完全正确
            if (!CheckData())
                return;

            try
            {
                bool result = true;
                // The unit key comes from the grid's current row, so it follows whatever unit was
                // last selected.
                string corpsn = this.gridCorpList[this.gridCorpList.Row, "CORPSN"].ToString();
                // isNewAuthen comes from the last selection: true when the unit had no stored
                // flag.
                if (this.isNewAuthen) //首次认定
                {
                    DataTable dtCorpOffi = makeTableInfo.MakeOffiCorplDataTable();
                    dtCorpOffi.TableName = "M_CORP_OFFI";
                    DataRow corpOffiDR = dtCorpOffi.NewRow();
                    corpOffiDR["CORPSN"] = corpsn;
                    corpOffiDR["CORPOFFIFLAG"] = cboOffiFlag.SelectedValue.ToString();
                    // An unselected combo is stored as null rather than an empty string.
                    corpOffiDR["CORPOFFIFEETYPE"] = cboOffiCorpFeeType.SelectedIndex == -1 ? null : cboOffiCorpFeeType.SelectedValue.ToString();
                    corpOffiDR["OFFICORPTYPE"] = cboOffiCorpType.SelectedIndex == -1 ? null : cboOffiCorpType.SelectedValue.ToString();
                    corpOffiDR["RETIRENUM"] = txtRetireNum.Value;
                    corpOffiDR["ZAIZHINUM"] = txtZaizhiNum.Value;
                    corpOffiDR["CAIZHENGNUM"] = txtCaizhengNum.Value;
                    corpOffiDR["CORPFEENUM"] = txtCorpFeeNum.Value;
                    corpOffiDR["APPROVENUM"] = txtApproveNum.Value;
                    corpOffiDR["ACTUALNUM"] = txtActualNum.Value;
                    corpOffiDR["OPERATOR"] = OperatorInfo.OperatorId;
                    dtCorpOffi.Rows.Add(corpOffiDR);
                    dsAll.Tables.Add(dtCorpOffi);

                    // The new row's state is Added, so every non-empty column goes into the detail
                    // table with an empty old value.
                    DataTable dtCorpOffiDetail = this.SaveChgDetailInfo(dsAll);
                    dsAll.Tables.Add(dtCorpOffiDetail);

                    DataTable dtCorpOffiRecord = makeTableInfo.MakeOffiCorpChgRecordDataTable();
                    corpOffiDR = dtCorpOffiRecord.NewRow();
                    corpOffiDR["CORPSN"] = corpsn;
                    // Both paths write the same record: change type "O", approval flag "1", and
                    // the current operator as both operator and approver.
                    corpOffiDR["CORPCHGTYPE"] = "O";
                    corpOffiDR["CHGREASON"] = "";
                    corpOffiDR["APPROVEFLAG"] = "1";
                    corpOffiDR["OPERATOR"] = OperatorInfo.OperatorId;
                    corpOffiDR["APPROVER"] = OperatorInfo.OperatorId;
                    // The change date is the first six characters of the server date string
                    // returned by GetSysdate.
                    corpOffiDR["CHGDATE"] = this.commonFacade.GetSysdate().Substring(0, 6);
                    dtCorpOffiRecord.Rows.Add(corpOffiDR);
                    dsAll.Tables.Add(dtCorpOffiRecord);

                    this.waitWindow.Show("正在保存数据..............");
                    this.Cursor = Cursors.WaitCursor;

                    result = corpFacade.SaveOffiCorpInfo(dsAll, out errMsg);

                }
                else  //变更
                {
                    // An unchanged record is refused before anything is sent. This check also
                    // writes the form values into dsCorpOffiInfo, and those are the values copied
                    // below.
                    if (!this.CheckDataChanged())
                    {
                        MessageBox.Show(this, "数据没有发生变化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    string errMsg1 = string.Empty;
                    // Copy keeps the row's original and current versions, which lets
                    // SaveChgDetailInfo see what changed.
                    dsAll.Tables.Add(this.dsCorpOffiInfo.Tables["M_Corp_Offi"].Copy());

                    DataTable dtCorpOffiDetail = this.SaveChgDetailInfo(dsAll);
                    dsAll.Tables.Add(dtCorpOffiDetail);

                    DataTable dtCorpOffiRecord = makeTableInfo.MakeOffiCorpChgRecordDataTable();
                    DataRow corpOffiDR = dtCorpOffiRecord.NewRow();
                    corpOffiDR["CORPSN"] = corpsn;
                    corpOffiDR["CORPCHGTYPE"] = "O";
                    corpOffiDR["CHGREASON"] = "";
                    corpOffiDR["APPROVEFLAG"] = "1";
                    corpOffiDR["OPERATOR"] = OperatorInfo.OperatorId;
                    corpOffiDR["APPROVER"] = OperatorInfo.OperatorId;
                    corpOffiDR["CHGDATE"] = this.commonFacade.GetSysdate().Substring(0, 6);
                    dtCorpOffiRecord.Rows.Add(corpOffiDR);
                    dsAll.Tables.Add(dtCorpOffiRecord);

                    this.waitWindow.Show("正在保存数据..............");
                    this.Cursor = Cursors.WaitCursor;

                    // The change path uses a separate facade method with two error outputs; only
                    // errMsg is shown to the user.
                    result = corpFacade.SaveOffiCorpChgInfo(dsAll, out errMsg1, out errMsg);
                }

                this.Cursor = Cursors.Default;
                if (!result)
                {
                    MessageBox.Show(this, "单位公费医疗补充医疗保险数据保存失败，原因:" + errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(this, "单位公费医疗补充医疗保险数据保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a successful save, the same unit is reloaded, so dsCorpOffiInfo and
                    // isNewAuthen match what was stored.
                    this.gridCorpList_AfterSelChange(this.btnSave, null);
                }
            }
            catch (Exception ex)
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
        /// Enables the funding count boxes that fit the chosen fee type and colors their labels as
        /// required or optional. Choosing a type zeroes any box that becomes disabled, and type "3"
        /// zeroes both.
        /// </summary>
        private void cboOffiCorpFeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no fee type selected, both funding boxes are disabled and neither label is
            // marked as required.
            if (cboOffiCorpFeeType.SelectedIndex == -1)
            {
                this.txtCaizhengNum.Enabled = false;
                this.txtCorpFeeNum.Enabled = false;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                return;
            }

            if (cboOffiCorpFeeType.SelectedValue.ToString() == "1")  //财政拨款
            {
                this.txtCaizhengNum.Enabled = true;
                this.txtCorpFeeNum.Enabled = false;
                // The unit-paid count is forced to 0 here. This matches CheckData, which for type
                // "1" accepts only an empty or "0" unit-paid count.
                this.txtCorpFeeNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else if (cboOffiCorpFeeType.SelectedValue.ToString() == "2")//单位缴费
            {
                this.txtCaizhengNum.Enabled = false;
                this.txtCorpFeeNum.Enabled = true;
                this.txtCaizhengNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else if (cboOffiCorpFeeType.SelectedValue.ToString() == "3")//混合方式
            {
                this.txtCaizhengNum.Enabled = true;
                this.txtCorpFeeNum.Enabled = true;
                this.txtCorpFeeNum.Value = 0;
                this.txtCaizhengNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }

        /// <summary>
        /// Switches the panel between a non-qualified unit (flag "0") and a qualified one (flag
        /// "1"). Any other code changes nothing.
        /// </summary>
        private void cboOffiFlag_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboOffiFlag.SelectedIndex == -1 )
            {
                return;
            }

            if (cboOffiFlag.SelectedValue.ToString() == "0")       //非公费医疗补充医疗保险补助单位
            {
                cboOffiCorpType.SelectedIndex = -1;
                // Clearing the fee type here also clears the funding boxes, and through the fee
                // type handler, when it runs, disables them.
                cboOffiCorpFeeType.SelectedIndex = -1;
                txtActualNum.Value = null;
                txtApproveNum.Value = null;
                txtCaizhengNum.Value = null;
                txtCorpFeeNum.Value = null;
                txtZaizhiNum.Value = null;
                txtRetireNum.Value = null;

                this.SetFormEnableORNot(false);
                // SetFormEnableORNot(false) disables the flag combo too, so it is re-enabled here
                // to let the user switch the unit back to "1".
                this.cboOffiFlag.Enabled = true;
                lblOffiCorpType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblOffiFeeMonthod.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label71.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label72.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label73.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label74.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else if (cboOffiFlag.SelectedValue.ToString() == "1") //公费医疗补充医疗保险补助单位
            {
                // All counts start at 0, so the required-field checks in CheckData pass until the
                // user enters real values. The government-funded box stays disabled until a fee
                // type of "1" or "3" is chosen.
                this.SetFormEnableORNot(true);
                lblOffiCorpType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                lblOffiFeeMonthod.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                txtActualNum.Value = 0 ;
                txtApproveNum.Value = 0;
                txtCaizhengNum.Value = 0;
                txtCorpFeeNum.Value = 0;
                txtZaizhiNum.Value = 0;
                txtRetireNum.Value = 0;

                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label71.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label72.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label73.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label74.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }

    }
}
