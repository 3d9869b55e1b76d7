/*
 * Records field-level changes to a corporation into the change-detail table of the shared dataset
 * `dsCorp`, and adds one change-record header row. It also drives the corporation list: selecting
 * a row reloads `dsCorp` for that corporation, displays it, narrows the belong combo and decides
 * whether fee type is editable. The save methods and `txtSuperiorSSN_Leave` all read `dsCorp`, so
 * they depend on a grid selection having loaded it first. Leaving the superior SSN box validates
 * it and copies the superior's belong, fee area and fee-bank data into the form. The clear methods
 * reset inputs to defaults that depend on `AppVersionInfo.App_info`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Report;
using C1.Win.C1Preview;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Diagnostics.CodeAnalysis;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// ChangeCorpInfoForm ###
    /// 修改单位信息操作：
    /// 特例1. 某些关键字段控制修改，如社会保险登记号/组织机构代码/单位名称/单位类型
    /// 特例2. 如果修改是审批过的信息，不允许修改，如审批状态(STATE)为通过状态
    /// </summary>
    public partial class ChangeCorpInfoForm : System.Windows.Forms.Form
    {
        #region " M_CORPCHGDETAILSAVE "

        #region  方法：保存单位基本的变更详细数据                   

        /// <summary>
        /// 保存单位基本的变更详细数据
        /// </summary>
        private void SaveChgDetailInfo(string strTableName, bool bInsert)
        {
            // The column count comes from the source table, so every column of every row in
            // `strTableName` is compared. The detail rows all go into `M_CORPCHGDETAIL` of the
            // same dataset and are not persisted here.
            int iColumns = dsCorp.Tables[strTableName].Columns.Count;
            string sOldValue, sNewValue;
            string sOldDisplayvalue = "", sNewDisplayvalue = "";

            // Reading `DataRowVersion.Original` on a newly added row throws. For that reason the
            // insert path never reads it and treats every old value as an empty string.
            if (!(bInsert))
            {
                for (int i = 0; i < dsCorp.Tables[strTableName].Rows.Count; i++)
                {
                    for (int j = 0; j < iColumns; j++)
                    {
                        // This first test compares the boxed column values. Two `DBNull` values
                        // count as equal, so untouched null columns are skipped before any string
                        // work.
                        if (!(dsCorp.Tables[strTableName].Rows[i][j, DataRowVersion.Current].Equals(dsCorp.Tables[strTableName].Rows[i][j, DataRowVersion.Original])))
                        {
                            sOldValue = dsCorp.Tables[strTableName].Rows[i][j, DataRowVersion.Original].ToString();   //原值
                            sNewValue = dsCorp.Tables[strTableName].Rows[i][j, DataRowVersion.Current].ToString();//新值

                            // The second test compares trimmed text, so whitespace-only edits are
                            // not logged. For example, "ABC " changed to "ABC" is skipped. A
                            // change from `DBNull` to "" is skipped too, because
                            // `DBNull.ToString()` gives "".
                            if (!(sOldValue.Trim().Equals(sNewValue.Trim())))
                            {
                                string sName = dsCorp.Tables[strTableName].Columns[j].ColumnName;
                                // Display values are looked up, and `TABLENAME` is written, as
                                // `M_CORPORATION` whatever `strTableName` was passed. The column
                                // name is used as the field name.
                                corpFacade.GetDisplayValue("M_CORPORATION", sName, sOldValue, sNewValue,
                                     out sOldDisplayvalue, out sNewDisplayvalue);

                                // Each changed column yields exactly one detail row. Five edited
                                // columns in one row therefore add five rows to `M_CORPCHGDETAIL`.
                                DataRow rowSaveInfo = dsCorp.Tables["M_CORPCHGDETAIL"].NewRow();
                                rowSaveInfo["NEWVALUE"] = sNewValue;
                                rowSaveInfo["NEWDISPLAYVALUE"] = sNewDisplayvalue;
                                rowSaveInfo["OLDDISPLAYVALUE"] = sOldDisplayvalue;
                                rowSaveInfo["OLDVALUE"] = sOldValue;
                                rowSaveInfo["TABLENAME"] = "M_CORPORATION";
                                rowSaveInfo["FIELDNAME"] = sName;
                                dsCorp.Tables["M_CORPCHGDETAIL"].Rows.Add(rowSaveInfo);
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dsCorp.Tables[strTableName].Rows.Count; i++)
                {
                    for (int j = 0; j < iColumns; j++)
                    {
                        // With the old value fixed at "", any column whose trimmed current text is
                        // non-empty is recorded. A column holding `DBNull` or only spaces produces
                        // no detail row.
                        sOldValue = "";
                        sNewValue = dsCorp.Tables[strTableName].Rows[i][j, DataRowVersion.Current].ToString();//新值

                        if (!(sOldValue.Trim().Equals(sNewValue.Trim())))
                        {
                            string sName = dsCorp.Tables[strTableName].Columns[j].ColumnName;
                            // The CORPSN key column is excluded, compared case-insensitively, and
                            // only on this insert path. The update path above has no such
                            // exclusion.
                            if (!sName.ToUpper().Equals("CORPSN"))
                            {
                                corpFacade.GetDisplayValue("M_CORPORATION", sName, sOldValue, sNewValue,
                                     out sOldDisplayvalue, out sNewDisplayvalue);

                                DataRow rowSaveInfo = dsCorp.Tables["M_CORPCHGDETAIL"].NewRow();
                                rowSaveInfo["NEWVALUE"] = sNewValue;
                                rowSaveInfo["NEWDISPLAYVALUE"] = sNewDisplayvalue;
                                rowSaveInfo["OLDDISPLAYVALUE"] = sOldDisplayvalue;
                                rowSaveInfo["OLDVALUE"] = sOldValue;
                                rowSaveInfo["TABLENAME"] = "M_CORPORATION";
                                rowSaveInfo["FIELDNAME"] = sName;
                                dsCorp.Tables["M_CORPCHGDETAIL"].Rows.Add(rowSaveInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ### 保存单位的状态信息的变更 ###
        /// </summary>
        private void SaveChgDetailCorpSSInfo()
        {
            int iColumns = dsCorp.Tables["M_CORPSSINFO"].Columns.Count;
            string sOldValue, sNewValue;
            string sOldDisplayvalue = "", sNewDisplayvalue = "";

            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                // A row is logged only when CORPSSSTATE differs between its Current and Original
                // versions and SSTYPE is "21", because the condition double-negates `!= "21"`. For
                // example, a state change from "1" to "2" on SSTYPE "21" is logged, while the same
                // change on SSTYPE "10" is ignored.
                if (!(dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE", DataRowVersion.Current].Equals(dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE", DataRowVersion.Original])) && !(dsCorp.Tables["M_CORPSSINFO"].Rows[i]["SSTYPE"].ToString() != "21"))
                {
                    sOldValue = dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE", DataRowVersion.Original].ToString();   //原值
                    sNewValue = dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE", DataRowVersion.Current].ToString();//新值

                    if (!(sOldValue.Trim().Equals(sNewValue.Trim())))
                    {
                        string sName = "";
                        // Given the SSTYPE filter above, rows reaching this switch have SSTYPE
                        // "21", so `sName` becomes MEDICAL. That insurance-type name, not
                        // CORPSSSTATE, is stored as `FIELDNAME`.
                        switch (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["SSTYPE"].ToString())
                        {
                            //医疗
                            case "21":
                                sName = "MEDICAL";
                                break;
                            //养老
                            case "10":
                                sName = "ENDOWMENT";
                                break;
                            //失业
                            case "30":
                                sName = "UNEMPLOYMENT";
                                break;
                            //工伤
                            case "40":
                                sName = "COMPO";
                                break;
                            //生育
                            case "50":
                                sName = "BEARING";
                                break;
                        }
                        // The display lookup is keyed by `M_CORPSSINFO` plus the mapped insurance
                        // name, and the same pair is written into the detail row below.
                        this.corpFacade.GetDisplayValue("M_CORPSSINFO", sName, sOldValue, sNewValue,
                            out sOldDisplayvalue, out sNewDisplayvalue);

                        DataRow rowSaveInfo = dsCorp.Tables["M_CORPCHGDETAIL"].NewRow();
                        rowSaveInfo["NEWVALUE"] = sNewValue;
                        rowSaveInfo["NEWDISPLAYVALUE"] = sNewDisplayvalue;
                        rowSaveInfo["OLDDISPLAYVALUE"] = sOldDisplayvalue;
                        rowSaveInfo["OLDVALUE"] = sOldValue;
                        rowSaveInfo["TABLENAME"] = "M_CORPSSINFO";
                        rowSaveInfo["FIELDNAME"] = sName;
                        dsCorp.Tables["M_CORPCHGDETAIL"].Rows.Add(rowSaveInfo);
                    }
                }
            }
        }
        #endregion

        #region 方法：登记明细变更记录表

        /// <summary>
        /// 登记明细变更记录表
        /// </summary>
        private void SaveChgInfo()
        {
            //生成一行数据
            DataRow rowSaveInfo = dsCorp.Tables["M_CORPCHGRECORD"].NewRow();

            // Builds a single header row for the change. It is flagged as approved with "1", typed
            // "C", and given an empty reason. The current operator fills both OPERATOR and
            // APPROVER. CORPSN comes from `corpSN`, which `gridCorpList_SelChange` sets.
            rowSaveInfo["APPROVEFLAG"] = "1";
            rowSaveInfo["CORPSN"] = corpSN;
            rowSaveInfo["CORPCHGTYPE"] = "C";
            rowSaveInfo["CHGREASON"] = "";
            rowSaveInfo["OPERATOR"] = OperatorInfo.OperatorId;
            rowSaveInfo["APPROVER"] = OperatorInfo.OperatorId;
            // CHGDATE keeps only the first six characters of the string returned by
            // `commonFacade.GetSysdate()`. `Substring` throws if that string is shorter than six
            // characters.
            rowSaveInfo["CHGDATE"] = commonFacade.GetSysdate().Substring(0, 6);

            //加入表对象
            dsCorp.Tables["M_CORPCHGRECORD"].Rows.Add(rowSaveInfo);
        }
        #endregion

        #endregion

        #region " 输入单位列表信息 "

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitCorpGrid()
        {
            //表头汉字显示
            gridCorpList[0, "ssn"] = "社会保险登记号";
            // Only the ssn and name columns get headers here. The hidden columns below keep their
            // own captions.
            gridCorpList[0, "name"] = "单位名称";

            // Header cells are centred and data cells left-aligned, for every column including
            // hidden ones.
            for (int i = 0; i < gridCorpList.Cols.Count; i++)
            {
                gridCorpList.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                gridCorpList.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
            }

            // CorpSn and corptype are hidden but still read from the row. `gridCorpList_SelChange`
            // takes CORPSN from the selected row.
            gridCorpList.Cols["CorpSn"].Visible = false;
            gridCorpList.Cols["corptype"].Visible = false;

            //列表焦点显示方式为行焦点
            gridCorpList.SelectionMode = SelectionModeEnum.Row;
            // Column widths are sized after the headers are set, so they fit the header text.
            gridCorpList.AutoSizeCols();
        }
        #endregion

        /// <summary>
        /// Runs on each selection change and rebuilds the whole form for the selected corporation.
        /// The insert flags and the superior belong are reset first, so nothing from the previous
        /// corporation carries over.
        /// </summary>
        private void gridCorpList_SelChange(object sender, System.EventArgs e)
        {
            bSixianInfoInsert = false;
            bMedicalInfoInsert = false;
            sSuperBelong = "";
            string sGxBelong = "";

            // A fresh DataView over the same table drops any `RowFilter` left by the previous
            // selection or by `txtSuperiorSSN_Leave`. It is rebound to the combo, and the combo's
            // first display column is hidden again.
            dvBelong = new DataView(dvBelong.Table);
            cboBelong.DataSource = dvBelong;
            cboBelong.Splits[0].DisplayColumns[0].Visible = false;
            //没有数据
            if (gridCorpList.Rows.Count == gridCorpList.Rows.Fixed)
            {
                return;
            }

            int iCurRow = gridCorpList.RowSel;
            //空行时，不做处理 
            if (iCurRow == 0) { return; }
            // These three values belong to the newly selected corporation and are reset before
            // anything is loaded for it.
            currentRow = iCurRow;
            corpChgSn = "";
            bddwbs = string.Empty;
            SetFormDisEnable();
            //为防止显示内容时，触发cbo_selectedvaluechanged事件，使修改表单状态
            chboBearing.CheckedChanged -= new System.EventHandler(chboBearing_CheckedChanged);
            chboCompo.CheckedChanged -= new System.EventHandler(chboCompo_CheckedChanged);
            chboUnemployment.CheckedChanged -= new System.EventHandler(chboUnemployment_CheckedChanged);
            chboMedical.CheckedChanged -= new System.EventHandler(chboMedical_CheckedChanged);
            chboEndowment.CheckedChanged -= new System.EventHandler(chboEndowment_CheckedChanged);
            cboFeeBank.SelectedValueChanged -= new System.EventHandler(cboFeeBank_SelectedValueChanged);
            cboPayBank.SelectedValueChanged -= new System.EventHandler(cboPayBank_SelectedValueChanged);
            txtSuperiorSSN.Leave -= new System.EventHandler(txtSuperiorSSN_Leave);
            cboBelong.SelectedValueChanged -= new System.EventHandler(cboBelong_SelectedValueChanged);
            //<1.2> 取得CORPSN
            corpSN = Convert.ToString(gridCorpList.Rows[iCurRow]["CORPSN"]);

            //<1.3.2>取得相关内容
            dsCorp = corpFacade.GetCorpAndChangeInfo(corpSN);

            if (!(string.IsNullOrEmpty(sGxBelong)))
            {
                MessageBox.Show(this, sGxBelong, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // `dsCorp` has just been replaced by the selected corporation's dataset, which all
            // later reads and the save methods use. BDDWBS is taken from the first
            // `M_CORPORATION_SIXIAN` row when one exists and stays empty otherwise.
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                bddwbs = dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["BDDWBS"].ToString();
            }

            //显示内容
            DisplayCorpInfo();
            // The displayed belong value is captured before the filter changes and is assigned
            // back after the new filter is set.
            string SelectedValue = cboBelong.SelectedIndex > -1 ? cboBelong.SelectedValue.ToString() : "";
            // A `DBNull` in SUPERIORCORP_CORPSN also ends up as "" through `ToString`, which
            // selects the no-superior branch.
            string sCorpSn = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIORCORP_CORPSN"] == null ? "" : dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIORCORP_CORPSN"].ToString();
            // A corporation with no superior whose own CORPOFFIFLAG is "1" may only choose belong
            // codes 4, 41 or 5. Any other corporation without a superior sees every code.
            if (sCorpSn == "")
            {
                if (dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1")
                {
                    dvBelong.RowFilter = "CODE IN ('4','41','5')";
                }
                else
                {
                    dvBelong.RowFilter = "";
                }
            }
            else
            {
                // With a superior, that superior's dataset is loaded as well. Belong is locked to
                // the superior's BELONG only when both corporations have CORPOFFIFLAG "1". For
                // example, if both are "1" and the superior's BELONG is "41", only "41" remains.
                // If either flag is not "1", there is no filter.
                DataSet dsSituation = corpFacade.GetCorpAndChangeInfo(sCorpSn);
                if (dsSituation.Tables["M_CORP_OFFI"].Rows.Count > 0 && dsSituation.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1" && dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1")
                {
                    dvBelong.RowFilter = "CODE = '" + dsSituation.Tables["M_CORPORATION_COMMON"].Rows[0]["BELONG"].ToString() + "'";
                }
                else
                {
                    dvBelong.RowFilter = "";
                }
            }
            cboBelong.SelectedValue = SelectedValue;
            // Fee type stays editable only when the corporation has no subordinate corporations,
            // that is, when the dataset is null or its `dtcorp` table has no rows.
            DataSet datasetsub = corpFacade.GetSubCorpInfoByCorpSN(corpSN, false, false, false);
            //当没有集育单位时，才可修改FEETYPE
            if (datasetsub == null || datasetsub.Tables["dtcorp"].Rows.Count == 0)
            {
                this.cboFeeType.Enabled = true;
            }
            else
            {
                this.cboFeeType.Enabled = false;
            }
            //为防止显示内容时，触发cbo_selectedvaluechanged事件，使修改表单状态
            chboBearing.CheckedChanged += new System.EventHandler(chboBearing_CheckedChanged);
            chboCompo.CheckedChanged += new System.EventHandler(chboCompo_CheckedChanged);
            chboUnemployment.CheckedChanged += new System.EventHandler(chboUnemployment_CheckedChanged);
            chboMedical.CheckedChanged += new System.EventHandler(chboMedical_CheckedChanged);
            chboEndowment.CheckedChanged += new System.EventHandler(chboEndowment_CheckedChanged);
            cboFeeBank.SelectedValueChanged += new System.EventHandler(cboFeeBank_SelectedValueChanged);
            cboPayBank.SelectedValueChanged += new System.EventHandler(cboPayBank_SelectedValueChanged);
            txtSuperiorSSN.Leave += new System.EventHandler(txtSuperiorSSN_Leave);
            cboBelong.SelectedValueChanged += new System.EventHandler(cboBelong_SelectedValueChanged);
            // Printing is disabled after every selection change.
            this.btnPrint.Enabled = false;

        }

        #region 验证 输入的集中缴费单位编号是否正确
        private void txtSuperiorSSN_Leave(object sender, System.EventArgs e)
        {
            // The superior SSN, org code and name are cleared before validation, so any failed
            // check leaves no superior selected. `sBelong` keeps the current belong so the last
            // block can restore it.
            sSuperiorSN = "";

            string sBelong = "";
            if (cboBelong.SelectedValue != null)
            {
                sBelong = cboBelong.SelectedValue.ToString();
            }

            sSuperiorSN = "";
            txtSuperiorOrgCode.Text = string.Empty;
            txtSuperiorCorpName.Text = string.Empty;

            // Checks run only for fee type "1" with a non-empty SSN, in this order: length 12 or
            // 18, `IsSsn` format, not the corporation itself, exists, and is not itself a
            // subordinate. The first failure shows a message and stops.
            if (cboFeeType.SelectedValue.ToString().Equals("1") && txtSuperiorSSN.Text.Trim().Length > 0)
            {
                if (txtSuperiorSSN.Text.Trim().Length != 12 && txtSuperiorSSN.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "社会保险登记号应为12位或18位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (!BussinessLogicCommon.IsSsn(txtSuperiorSSN.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入正确的集中缴费单位社会保险登记号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The self-check compares against the SSN in `dsCorp`, so a corporation must
                // already have been loaded by a grid selection.
                if (txtSuperiorSSN.Text.Trim().Equals(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SSN"].ToString()))
                {
                    MessageBox.Show(this, "不能将集中缴费单位设置为自身单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataSet dsCorpInfo = corpFacade.GetCorpInfoBySsn(txtSuperiorSSN.Text.Trim());
                // A null dataset, a dataset with no tables or an empty first table all count as
                // "not found".
                if (dsCorpInfo == null || dsCorpInfo.Tables.Count == 0 || dsCorpInfo.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "集中缴费单位的社会保险登记号不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //如查询到的单位上级单位信息不为空，说明查询到的该单位是子单位，提示不能设置为上级单位
                if (dsCorpInfo.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"] != null && dsCorpInfo.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"].ToString() != "")
                {
                    MessageBox.Show(this, "所输入的集中缴费单位是子单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // After the checks pass, the superior's key, belong and fee area are stored in
                // fields, and the fee area combo follows the superior.
                txtSuperiorOrgCode.Text = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["ORGCODE"]);
                txtSuperiorCorpName.Text = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["NAME"]);
                sSuperiorSN = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["CorpSn"]);
                this.sSuperBelong = dsCorpInfo.Tables[0].Rows[0]["belong"].ToString();
                sFeeArea = dsCorpInfo.Tables[0].Rows[0]["FEEAREACODE"] == null ? "" : dsCorpInfo.Tables[0].Rows[0]["FEEAREACODE"].ToString();
                cboFeeArea.SelectedValue = this.sFeeArea;

                //如果子单位是公费医疗待遇单位，则父单位必须是公费医疗待遇的，否则弹出对话框
                string sFlag = dsCorpInfo.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"] == null ? "" : dsCorpInfo.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString();
                // A corporation whose own CORPOFFIFLAG is "1" may not be placed under a superior
                // whose CORPOFFIFLAG_NEW is not "1". The values just stored are then wiped again.
                if (sFlag != "1" && this.dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && this.dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1")
                {
                    MessageBox.Show(this, "所输入的集中缴费单位不是享受公费医疗待遇单位，其下级单位也不可以是公费医疗待遇的单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    sSuperiorSN = "";
                    this.sSuperBelong = "";
                    sFeeArea = "";
                    ControlCommon.ClearCombo(cboFeeArea);
                    txtSuperiorOrgCode.Text = string.Empty;
                    txtSuperiorCorpName.Text = string.Empty;
                    return;
                }
                else if (sFlag == "1" && this.dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0 && this.dsCorp.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() == "1")
                {
                    // When both corporations have the flag "1", belong is filtered to the
                    // superior's code and selected, so it cannot differ from the superior's.
                    this.dvBelong.RowFilter = "CODE='" + this.sSuperBelong + "'";
                    cboBelong.SelectedValue = this.sSuperBelong;
                }

                // Fee-bank code, account name and account number are copied from the superior and
                // then locked, so centrally paid corporations share the superior's bank data.
                txtFeeBank.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                cboFeeBank.SelectedValue = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                txtFeeBankAccName.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCNAME"].ToString();
                txtFeeBankAccount.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCOUNT"].ToString();

                //集中缴费时，缴费银行信息不可修改
                cboFeeBank.Enabled = false;
                txtFeeBankAccName.Enabled = false;
                txtFeeBankAccount.Enabled = false;
            }
            // For fee type "2" or a blank SSN, the belong filter is lifted, the belong held on
            // entry is restored and fee-bank editing is re-enabled. After a failed validation
            // under fee type "1", this block does not run, so the fee-bank controls keep their
            // prior enabled state.
            if (cboFeeType.SelectedValue.ToString().Equals("2") || txtSuperiorSSN.Text.Trim().Equals(""))
            {
                dvBelong.RowFilter = "";
                cboBelong.SelectedValue = sBelong;

                cboFeeBank.Enabled = true;
                txtFeeBankAccName.Enabled = true;
                txtFeeBankAccount.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        ///清空界面输入内容
        /// </summary>
        private void ClearScreen(bool bGridClear)
        {
            //单位基本信息----
            txtSSN.Text = "";
            // Clears every input on the form. When `bGridClear` is true, it also empties the
            // corporation list.
            txtOrgCode.Text = "";
            txtCorpName.Text = "";
            txtCorpTel.Text = "";
            txtAddress.Text = "";
            txtZip.Text = "";
            txtShortName.Text = "";
            txtFax.Text = "";
            txtURL.Text = "";
            txtEmail.Text = "";
            ControlCommon.ClearCombo(cboIncoLicenseType);

            txtIncoLicenseNo.Text = "";
            txtIncoLicenceDate.Value = DBNull.Value;
            txtIncoLicenseUsefulLife.Text = "";
            txtIncoRegAddr.Text = "";
            txtApproveCorp.Text = "";
            txtApproveDate.Value = DBNull.Value;
            txtApproveFileNo.Text = "";
            txtDelegateName.Text = "";
            txtDelegateIDNo.Text = "";
            txtDelegateTel.Text = "";
            txtFeeManager.Text = "";
            txtFeeManagerDept.Text = "";
            txtFeeManagerTel.Text = "";

            ControlCommon.ClearCombo(cboCorpType);

            ControlCommon.ClearCombo(cboBelong);
            ControlCommon.ClearCombo(cboTrade);
            ControlCommon.ClearCombo(cboDelegateCorpType);
            ControlCommon.ClearCombo(cboTradeProperty);
            ControlCommon.ClearCombo(cboTradeCode);
            ControlCommon.ClearCombo(cboDistrict);

            txtSuperiorSSN.Text = "";
            txtSuperiorOrgCode.Text = "";
            txtSuperiorCorpName.Text = "";
            txtSuperior.Text = "";

            //缴费银行信息
            ControlCommon.ClearCombo(cboFeeBank);
            // Clearing the fee-bank and pay-bank combos also removes any `RowFilter` on their
            // bound views, so every bank is listed again.
            DataView dv = cboFeeBank.DataSource as DataView;
            dv.RowFilter = "";
            txtFeeBank.Text = "";
            txtFeeBankAccName.Text = "";
            txtFeeBankAccount.Text = "";

            //付款银行信息
            ControlCommon.ClearCombo(cboPayBank);
            dv = cboPayBank.DataSource as DataView;
            dv.RowFilter = "";
            txtPayBank.Text = "";
            txtPayBankAccName.Text = "";
            txtPayBankAccount.Text = "";
            DateEditEndowment.Value = DBNull.Value;
            DateEditUnemployment.Value = DBNull.Value;
            DateEditCompo.Value = DBNull.Value;
            DateEditBearing.Value = DBNull.Value;
            DateEditMedical.Value = DBNull.Value;
            ClearSixianInfo();
            ClearMedicalInfo();
            // Defaults depend on `App_info`. "PTDW" resets balance cycle to "1", clears economic
            // type and unchecks all five insurance boxes. "ZJRC" and all other values set economic
            // type "999" and balance cycle "0", and check only endowment, unemployment and
            // medical. Only the final branch also sets `strAgentType` "3" and `strDealDeliverType`
            // "10".
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
                cboBalanceCyc.SelectedValue = "1";
                ControlCommon.ClearCombo(cboEcoType);
                strPsnAcctManageStateOfCorp = "2";
                chboEndowment.Checked = false;
                chboUnemployment.Checked = false;
                chboCompo.Checked = false;
                chboBearing.Checked = false;
                chboMedical.Checked = false;
            }
            else if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
            {
                cboEcoType.SelectedValue = "999";
                cboBalanceCyc.SelectedValue = "0";
                strPsnAcctManageStateOfCorp = "";
                strDealDeliverType = "";//牵扯到三方参保
                chboEndowment.Checked = true;
                chboUnemployment.Checked = true;
                chboMedical.Checked = true;
                chboCompo.Checked = false;
                chboBearing.Checked = false;
            }
            else
            {
                cboEcoType.SelectedValue = "999";
                cboBalanceCyc.SelectedValue = "0";
                strAgentType = "3";
                strPsnAcctManageStateOfCorp = "";
                strDealDeliverType = "10";
                chboEndowment.Checked = true;
                chboUnemployment.Checked = true;
                chboMedical.Checked = true;
                chboCompo.Checked = false;
                chboBearing.Checked = false;
            }

            //清空list
            if (bGridClear)
            {
                // Setting the row count to the fixed count removes all data rows and keeps the
                // header row.
                gridCorpList.Rows.Count = gridCorpList.Rows.Fixed;
            }
        }

        /// <summary>
        /// 清空界面输入内容-六险登记信息
        /// </summary>
        private void ClearSixianInfo()
        {
            //六险登记信息----   
            txtPayManager.Text = "";
            // Resets the payment-manager fields, the four registration combos and all six project
            // date editors to empty.
            txtPayManagerDept.Text = "";
            txtPayManagerTel.Text = "";

            ControlCommon.ClearCombo(cboJoinWay);
            ControlCommon.ClearCombo(cboTradeRate);
            ControlCommon.ClearCombo(cboSpecialID);
            ControlCommon.ClearCombo(cboFeeBelongDept);

            this.DateEditConsStart.Value = DBNull.Value;
            this.DateEditConsEnd.Value = DBNull.Value;
            this.DateEditMaintStart.Value = DBNull.Value;
            this.DateEditMaintEnd.Value = DBNull.Value;
            this.DateEditFinish.Value = DBNull.Value;
            this.DateEditDelay.Value = DBNull.Value;
        }

        private void ClearMedicalInfo()
        {
            //医疗登记信息
            cboFeeType.SelectedValue = "2";
            ControlCommon.ClearCombo(cboFeeArea);
            ControlCommon.ClearCombo(cboPayArea);
            ControlCommon.ClearCombo(cboTranstype);
            this.txtConfDate.Value = DBNull.Value;
            ControlCommon.ClearCombo(cboSSRegOrg);
            this.txtLicenceDate.Value = DBNull.Value;
            strZgccorp = "0";
            // These two strings are restored to their defaults of "0" and "1" together with the
            // medical controls.
            strFeeMethod = "1";
        }

        private void cboTranstype_Change(object sender, System.EventArgs e)
        {
            ControlCommon.ClearIndex(cboTranstype);
        }

        private void cboTranstype_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The confirmation date is required and editable only while a transfer type is
            // selected. Clearing the selection also empties and disables the date.
            if (this.cboTranstype.SelectedIndex >= 0)
            {
                this.lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtConfDate.Enabled = true;
            }
            else
            {
                this.lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtConfDate.Value = DBNull.Value;
                this.txtConfDate.Enabled = false;
            }

        }

        #region " 付款银行选择事件 "

        private void cboPayBank_SelectedValueChanged(object sender, System.EventArgs e)
        {
            //选择了付款银行，将付款银行代码显示到付款银行文本框中
            if (this.cboPayBank.SelectedIndex >= 0)
            {
                // The combo's selected value is the bank code, and that code is shown in the text
                // box. With no selection, the box is emptied.
                this.txtPayBank.Text = this.cboPayBank.SelectedValue.ToString();
            }
            else
            {
                this.txtPayBank.Text = string.Empty;
            }
        }
        #endregion

        private void cboFeeArea_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Nothing happens when no fee area is selected.
            if (cboFeeArea.SelectedIndex < 0) { return; }

            // Only under fee type "2" does the pay area follow the fee area. Under other fee
            // types, the pay area is left as it is.
            if (cboFeeType.SelectedValue != null && cboFeeType.SelectedValue.ToString() == "2")
            {
                cboPayArea.SelectedValue = cboFeeArea.SelectedValue;
            }
        }

        private void cboDistrict_Change(object sender, System.EventArgs e)
        {
            //普通下拉列表清空
            ControlCommon.ClearIndex(cboDistrict);
        }
    }
}
