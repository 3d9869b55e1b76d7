/*
 * Drives the person-information modify form: loading fills every lookup drop-down from dictionary
 * tables, querying lists matching persons in grdPsnList, clearing resets the form, and saving
 * sends the edited person data with a change record to the server. Save copies the M_Person and
 * M_PsnAppointedHospital tables from dsPerson, adds a change-detail table and a change row, and
 * calls pf.ModifyPerson. That call fills psnChgSN, which PrintT_6 needs for the change report.
 * After a save, cmdQuery_Click runs again to refresh the list. The person's identity fields psnSN,
 * corpSN and deptId are shared across these handlers, and SetNewValues writes the on-screen values
 * into row 0 of dsPerson's tables.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using System.Data;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class ModiPsnInfoForm : Form
    {
        /// <summary>
        /// Binds every lookup combo before the user can query. Any exception stops the remaining
        /// bindings and is shown in a message box, and the finally block hides the wait window in
        /// every case.
        /// </summary>
        private void ModiPsnInfoForm_Load(object sender, EventArgs e)
        {
            // Setting Rows.Count to Rows.Fixed keeps only the header rows. With one fixed row, the
            // grid opens with just its header and no stale person rows.
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;
            waitWindow.Show("正在初始化窗体......");
            try
            {
                cboJoinMethod.ColumnHeaders = false;
                cboJoinMethod.DisplayMember = "Name";
                cboJoinMethod.ValueMember = "Code";
                // The join-method choices come from a table built on the client rather than from
                // the server dictionaries. SetNewValues later reads its SelectedValue for
                // Exp_Status and Status.
                cboJoinMethod.DataSource = Zalvovik.Zalrilin.DataCollection.BizForm.Person.PsnBizLogicClass.BuildJoinMethodDataTable();

                // All of these dictionaries are fetched in one call, and each comes back as a
                // table named after its entry. Some lookups below use different letter case, such
                // as "D_NATION". DataSet table lookup falls back to a case-insensitive match when
                // there is no exact one.
                const string dictionaryList = "D_MedPsnType,D_Nation,D_ResidentType,D_Sex,D_ResidentDistrict,D_Resident,D_ResidentProvince,D_DeductMode,D_FeeMan,D_Relation,D_MedicalSubsidy,D_YLYX_JFFS,D_YLYX_LXCBRYBS,D_OutsideStudentSign,D_SpecialMedPsnSign,D_ZJLX,d_paymode,D_COUNTRY";

                DataSet ds = pf.GetDictionaryExtension(dictionaryList);

                // Copy gives this combo a table of its own. The other combos bind directly to
                // tables in ds; this one does not.
                this.cboCountry.DataSource = ds.Tables["D_COUNTRY"].Copy();
                this.cboCountry.DisplayMember = "NAME";
                this.cboCountry.ValueMember = "CODE";
                // Hides the first display column of the drop-down list, as most combos below also
                // do.
                cboCountry.Splits[0].DisplayColumns[0].Visible = false;

                // D_ZJLX is also bound directly to cboKINFOLKSCARDTYPE further down. The copy
                // keeps this combo's rows apart from that one.
                this.cboZJLX.DataSource = ds.Tables["D_ZJLX"].Copy();
                this.cboZJLX.DisplayMember = "NAME";
                this.cboZJLX.ValueMember = "CODE";
                this.cboZJLX.Splits[0].DisplayColumns[0].Visible = false;

                // The hospital list is loaded once. Each of the four hospital combos gets its own
                // DataView over that one table, so each keeps its own current row instead of
                // moving with the others.
                this.dsHospital = pf.GetAppointedHospitals();
                dvHosp_1.Table = this.dsHospital.Tables[0];
                dvHosp_2.Table = this.dsHospital.Tables[0];
                dvHosp_3.Table = this.dsHospital.Tables[0];
                cboHosp_1.DataSource = dvHosp_1;
                cboHosp_1.DisplayMember = "NAME";
                cboHosp_1.ValueMember = "MI_CODE";
                cboHosp_2.DataSource = dvHosp_2;
                cboHosp_2.DisplayMember = "NAME";
                cboHosp_2.ValueMember = "MI_CODE";
                cboHosp_3.DataSource = dvHosp_3;
                cboHosp_3.DisplayMember = "NAME";
                cboHosp_3.ValueMember = "MI_CODE";

                // The fourth hospital label and combo only become visible here, once they have a
                // data source.
                label2.Visible = true;
                cboHosp_4.Visible = true;
                dvHosp_4.Table = this.dsHospital.Tables[0];
                cboHosp_4.DataSource = dvHosp_4;
                cboHosp_4.DisplayMember = "NAME";
                cboHosp_4.ValueMember = "MI_CODE";

                dvMedicalSubsidy.Table = ds.Tables["D_MedicalSubsidy"];
                cboMedicalSubsidy.DataSource = dvMedicalSubsidy;
                cboMedicalSubsidy.DisplayMember = "NAME";
                cboMedicalSubsidy.ValueMember = "CODE";
                this.cboMedicalSubsidy.Splits[0].DisplayColumns[0].Visible = false;

                // Which fee person types are offered depends on the application mode in
                // AppVersionInfo.App_info.
                DataSet dsFeePsnType = pf.GetFeePersonType(DataCollection.ClientCommon.Common.AppVersionInfo.App_info);
                dvFeePsnType.Table = dsFeePsnType.Tables[0];
                cboFeePsnType.DataSource = dvFeePsnType;
                cboFeePsnType.DisplayMember = "NAME";
                cboFeePsnType.ValueMember = "CODE";

                // D_MedPsnType was already requested in dictionaryList. It is fetched again
                // through commonFacade with DictionaryItemStatus.Available, and this combo is
                // bound to that result instead of to ds.
                DataSet dictdc = commonFacade.GetDictionaries(new string[] { "D_MedPsnType" }, DictionaryItemStatus.Available);
                dvMedPsnType.Table = dictdc.Tables["D_MedPsnType"];
                cboMedPsnType.DataSource = dvMedPsnType;
                cboMedPsnType.DisplayMember = "NAME";
                cboMedPsnType.ValueMember = "CODE";
                this.cboMedPsnType.Splits[0].DisplayColumns[0].Visible = false;
                // Display columns 0 and 2 are both hidden for this combo.
                this.cboMedPsnType.Splits[0].DisplayColumns[2].Visible = false;

                dvSex.Table = ds.Tables["D_Sex"];
                cboSex.DataSource = dvSex;
                cboSex.DisplayMember = "NAME";
                cboSex.ValueMember = "CODE";
                this.cboSex.Splits[0].DisplayColumns[0].Visible = false;

                cboNation.DataSource = ds.Tables["D_NATION"];
                cboNation.DisplayMember = "NAME";
                cboNation.ValueMember = "CODE";
                this.cboNation.Splits[0].DisplayColumns[0].Visible = false;

                cboResidentType.DataSource = ds.Tables["D_RESIDENTTYPE"];
                cboResidentType.DisplayMember = "NAME";
                cboResidentType.ValueMember = "CODE";
                this.cboResidentType.Splits[0].DisplayColumns[0].Visible = false;

                dvResidentDistrict.Table = ds.Tables["D_ResidentDistrict"];
                cboResidentDistrict.DataSource = dvResidentDistrict;
                cboResidentDistrict.DisplayMember = "NAME";
                cboResidentDistrict.ValueMember = "CODE";
                this.cboResidentDistrict.Splits[0].DisplayColumns[0].Visible = false;

                dvResident.Table = ds.Tables["D_Resident"];
                cboResident.DataSource = dvResident;
                cboResident.DisplayMember = "NAME";
                cboResident.ValueMember = "CODE";
                this.cboResident.Splits[0].DisplayColumns[0].Visible = false;

                cboResidentProvince.DataSource = ds.Tables["D_ResidentProvince"];
                cboResidentProvince.DisplayMember = "NAME";
                cboResidentProvince.ValueMember = "CODE";
                this.cboResidentProvince.Splits[0].DisplayColumns[0].Visible = false;

                dvFeeMan.Table = ds.Tables["D_FeeMan"];
                cboFeeMan.DataSource = dvFeeMan;
                cboFeeMan.DisplayMember = "NAME";
                cboFeeMan.ValueMember = "CODE";
                this.cboFeeMan.Splits[0].DisplayColumns[0].Visible = false;

                dvFeeMethod.Table = ds.Tables["D_YLYX_JFFS"];
                cboFeeMethod.DataSource = dvFeeMethod;
                cboFeeMethod.DisplayMember = "NAME";
                cboFeeMethod.ValueMember = "CODE";

                // Binds through the table's DefaultView instead of a separate DataView field as
                // the other combos use.
                DataView dvDeductMode = ds.Tables["D_DeductMode"].DefaultView;
                cboDeductMode.DataSource = dvDeductMode;
                cboDeductMode.DisplayMember = "NAME";
                cboDeductMode.ValueMember = "CODE";
                this.cboDeductMode.Splits[0].DisplayColumns[0].Visible = false;

                // In "school" mode, fee man and fee method are preset to "1", and deduct mode and
                // its card number are emptied and disabled. If they stay that way, SetNewValues
                // writes String.Empty for DeductMode (its SelectedIndex is -1) and an empty
                // DeductCreditCardNo.
                if (DataCollection.ClientCommon.Common.AppVersionInfo.App_info == "school")
                {
                    cboFeeMan.SelectedValue = "1";
                    cboFeeMethod.SelectedValue = "1";
                    cboDeductMode.SelectedIndex = -1;
                    cboDeductMode.Enabled = false;
                    txtDeductCreditCardNo.Text = string.Empty;
                    txtDeductCreditCardNo.Enabled = false;
                }

                // Uses a separate view over the same D_Sex table as dvSex, so the person's sex and
                // the kinfolk's sex can be chosen independently.
                dvKinfolksSex.Table = ds.Tables["D_Sex"];
                cboKinfolksSex.DataSource = dvKinfolksSex;
                cboKinfolksSex.DisplayMember = "NAME";
                cboKinfolksSex.ValueMember = "CODE";
                this.cboKinfolksSex.Splits[0].DisplayColumns[0].Visible = false;

                cboKinfolksRelation.DataSource = ds.Tables["D_Relation"];
                cboKinfolksRelation.DisplayMember = "NAME";
                cboKinfolksRelation.ValueMember = "CODE";
                this.cboKinfolksRelation.Splits[0].DisplayColumns[0].Visible = false;

                dvLXBS.Table = ds.Tables["D_YLYX_LXCBRYBS"];
                cboLSBS.DataSource = dvLXBS;
                cboLSBS.DisplayMember = "NAME";
                cboLSBS.ValueMember = "CODE";
                this.cboLSBS.Splits[0].DisplayColumns[0].Visible = false;

                this.cboKINFOLKSCARDTYPE.DataSource = ds.Tables["D_ZJLX"];
                this.cboKINFOLKSCARDTYPE.DisplayMember = "NAME";
                this.cboKINFOLKSCARDTYPE.ValueMember = "CODE";
                this.cboKINFOLKSCARDTYPE.Splits[0].DisplayColumns[0].Visible = false;

                this.cboDEPUTYBANK.DataSource = ds.Tables["d_paymode"];
                cboDEPUTYBANK.DisplayMember = "NAME";
                cboDEPUTYBANK.ValueMember = "CODE";
                this.cboDEPUTYBANK.Splits[0].DisplayColumns[0].Visible = false;

                //填充单位信息
                CorpBizLogicClass.GetOperatorCorpList(DataCollection.ClientCommon.Common.AppVersionInfo.App_info, DataCollection.ClientCommon.Common.OperatorInfo.CorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });

            }
            catch (Exception ex)
            {
                // Hides the wait window before the error dialog so the window does not stay over
                // the message.
                waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// Save runs in this order: change check, validation, packaging, server call, optional
        /// print, then requery. Nothing is sent when either check fails.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            bool blSaveSuccess;
            string strReturnMsg = "";

            //如果数据没有发生变化，则不能进行保存
            if (!CheckDataChanged())
            {
                // CheckDataChanged returning false stops the save with an information message. No
                // server call is made.
                MessageBox.Show(this, "数据没有发生变化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //检查数据的合法性
            if (!CheckPsnData())
            {
                // When CheckPsnData returns false, the save ends here without a message of its
                // own.
                return;
            }


            try
            {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            waitWindow.Show("正在保存数据......");

            // Tables are added as copies because a DataTable can belong to only one DataSet.
            // Adding dsPerson's own tables would throw, and the copies leave dsPerson untouched.
            DataSet saveDataSet = new DataSet();
            saveDataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
            saveDataSet.Tables.Add(dsPerson.Tables["M_Person"].Copy());
            saveDataSet.Tables.Add(dsPerson.Tables["M_PsnAppointedHospital"].Copy());
            // The change-detail table from SaveChgDetailInfo becomes the third table of the
            // package.
            DataTable chgDetailDT = SaveChgDetailInfo();
            saveDataSet.Tables.Add(chgDetailDT);
            // Builds one change row with approve flag "1", change type "C" and an empty reason.
            // Old and new corp/dept are both set to the current corpSN and deptId, since this
            // change keeps the person in place.
            PsnChgInfo psnChgInfo = new PsnChgInfo();
            psnChgInfo.setNewRow();
            psnChgInfo.setAPPROVEFLAG("1");
            psnChgInfo.setPSNSN(this.psnSN);
            psnChgInfo.setCHGTYPE("C");
            psnChgInfo.setCHGREASON("");
            psnChgInfo.setCORPSN(this.corpSN);
            psnChgInfo.setDEPTID(this.deptId);
            psnChgInfo.setNEWCORPSN(this.corpSN);
            psnChgInfo.setNEWDEPTID(this.deptId);
            psnChgInfo.setOPERATOR(DataCollection.ClientCommon.Common.OperatorInfo.OperatorId);
            DateTime chgtDate = DateTime.Now;
            // The change month is a six-digit "yyyyMM" string in invariant culture, so a save in
            // March gives the four-digit year followed by "03".
            string strdate = chgtDate.ToString("yyyyMM", CultureInfo.InvariantCulture);
            psnChgInfo.setCHGMONTH(strdate);
            // addNewRow adds the filled row to PsnChgInfo's table before getDataTable returns it
            // as the fourth table.
            psnChgInfo.addNewRow();
            saveDataSet.Tables.Add(psnChgInfo.getDataTable());

                // psnChgSN is an out argument filled by the save; PrintT_6 reads it afterwards
                // to find the change entry to print.
                blSaveSuccess = pf.ModifyPerson(saveDataSet, out psnChgSN,out strReturnMsg);
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // On failure, strReturnMsg from ModifyPerson is shown and the form keeps the
                // user's edits. No requery is done.
                if (!blSaveSuccess)
                {
                    MessageBox.Show(this, "人员数据修改失败，原因:" + strReturnMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Answering Yes prints the change report for the psnChgSN just returned. The
                // requery below runs whether or not the user prints.
                if (MessageBox.Show(this, "个人资料修改保存成功,将重新查询数据。\n是否打印个人信息变更表？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    PrintT_6();
                }
                
                // Reuses the query handler so the list is rebuilt from the server after the save.
                // It needs a corp still selected in cboCorp.
                cmdQuery_Click(sender, e);
            }
            catch (Exception ex)
            {
                // On an exception the wait window and cursor are restored before the error is
                // shown; the finally block restores them again.
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Prints the person-change report for psnChgSN. An empty psnChgSN only produces a message.
        /// Otherwise the report data is fetched, the PSN_CHANGE report is loaded from the Template
        /// folder under the startup path, and the report opens in a preview form.
        /// </summary>
        private void PrintT_6()
        {
            if (psnChgSN.Length == 0)
            {
                MessageBox.Show(this, "没有可供打印的变更信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            waitWindow.Show("正在准备打印数据，请稍候......");

            // The first table of the returned DataSet becomes the report's recordset below.
            DataSet dsPrint = this.pf.GetPersonForPrintReport6(psnChgSN);

            PrintCommonForm PrintForm = new PrintCommonForm();

            string strTemplatePath = System.Windows.Forms.Application.StartupPath + "\\Template\\PSN_CHANGE.xml";
            // The second argument names which report definition inside the XML template file to
            // load.
            PrintForm.Report.Load(strTemplatePath, "PSN_CHANGE");

            PrintForm.Report.DataSource.Recordset = dsPrint.Tables[0];
            // The preview shows the document generated by the loaded report.
            PrintForm.PrintPreview.Document = PrintForm.Report.Document;            

            waitWindow.Hide();

            // Show rather than ShowDialog, so the preview form is modeless and the edit form stays
            // usable.
            PrintForm.Show();
        }

        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            // A corp is required. Without one, focus moves to cboCorp and no query is made.
            if (this.cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请先选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboCorp.Focus();
                return;
            }

            // Clears the grid before querying, so a failed or empty query leaves no old rows
            // behind.
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;
            try
            {
                QueryInfo queryInfo = new QueryInfo();
                // Always true after the guard above, so the corp filter is always set.
                if (this.cboCorp.SelectedIndex >= 0)
                {
                    queryInfo.setCORPSN(cboCorp.SelectedValue.ToString());
                }

                // The department filter is added only when cboDept holds a value; a DBNull value
                // means all departments.
                if (!this.cboDept.ValueIsDbNull)
                {
                    queryInfo.setDEPT_ID(cboDept.Value.ToString());
                }

                // ID card and name filters are trimmed and added only when not blank.
                // Whitespace-only input adds no filter.
                if (!string.IsNullOrEmpty(this.txtQueryIdCard.Text.Trim()))
                {
                    queryInfo.setIDCARD(this.txtQueryIdCard.Text.Trim());
                }

                if (!string.IsNullOrEmpty(this.txtQueryName.Text.Trim()))
                {
                    queryInfo.setNAME(this.txtQueryName.Text.Trim());
                }
                
                //设置QueryInfo的状态为Added状态。
                queryInfo.addNewRow();
                // The query also passes App_info and the operator's CorpSn, along with the user's
                // filters.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                waitWindow.Show("正在查询数据......");

                this.dsAllPerson = this.pf.QueryPersonModifyInfo(queryInfo.getDataTable(),
                                                DataCollection.ClientCommon.Common.AppVersionInfo.App_info,
                                                DataCollection.ClientCommon.Common.OperatorInfo.CorpSn);

                waitWindow.Hide();

                this.Cursor = System.Windows.Forms.Cursors.Default;
                // A null result or an empty first table shows a warning and clears the detail
                // fields through ClearDisplayData.
                if (this.dsAllPerson == null || this.dsAllPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的数据！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.ClearDisplayData();
                    return;
                }

                // The selection-change handler is detached while rows are written, so filling the
                // grid does not fire it for each row. It is attached again after the loop.
                this.grdPsnList.AfterSelChange -= new RangeEventHandler(grdPsnList_AfterSelChange);

                // Sizes the grid before filling. With 5 result rows and 1 fixed row, Rows.Count
                // becomes 6, and data goes into rows 1 through 5.
                this.grdPsnList.Rows.Count = this.dsAllPerson.Tables[0].Rows.Count + this.grdPsnList.Rows.Fixed;
                int m = 0;
                for (int i = 0; i < this.dsAllPerson.Tables[0].Rows.Count; i++)
                {
                    m = this.grdPsnList.Rows.Fixed + i;
                    // Columns are copied by name, so the grid must have columns named PsnSN,
                    // Psn_Name, IDCard, CorpSN, SSN, Corp_Name, Dept_Id and Dept_Name.
                    this.grdPsnList.Rows[m]["PsnSN"] = this.dsAllPerson.Tables[0].Rows[i]["PsnSN"];
                    this.grdPsnList.Rows[m]["Psn_Name"] = this.dsAllPerson.Tables[0].Rows[i]["Psn_Name"];
                    this.grdPsnList.Rows[m]["IDCard"] = this.dsAllPerson.Tables[0].Rows[i]["IDCard"];
                    this.grdPsnList.Rows[m]["CorpSN"] = this.dsAllPerson.Tables[0].Rows[i]["CorpSN"];
                    this.grdPsnList.Rows[m]["SSN"] = this.dsAllPerson.Tables[0].Rows[i]["SSN"];
                    this.grdPsnList.Rows[m]["Corp_Name"] = this.dsAllPerson.Tables[0].Rows[i]["Corp_Name"];
                    this.grdPsnList.Rows[m]["Dept_Id"] = this.dsAllPerson.Tables[0].Rows[i]["Dept_Id"];
                    this.grdPsnList.Rows[m]["Dept_Name"] = this.dsAllPerson.Tables[0].Rows[i]["Dept_Name"];
                }
                this.grdPsnList.AfterSelChange += new RangeEventHandler(grdPsnList_AfterSelChange);

                // Selection happens after the handler is reattached, so grdPsnList_AfterSelChange
                // can react to the selected cell. With one fixed row, row 1 is the first data row.
                this.grdPsnList.Select(1, 1);
            }
            catch (Exception ex)
            {
                // Query errors are shown in a plain message box. The finally block hides the wait
                // window and restores the cursor.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 清空检索结果界面
        /// </summary>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            // The remembered fee person type and birth values are reset, so nothing from the last
            // person is kept for the next one.
            this.oldFeePsntype = "";
            this.oldBirth = "";

            this.psnSN = "";
            this.corpSN = "";
            this.deptId = "";

            // After this, dsPerson is null until another person is loaded. SetNewValues and
            // cmdSave_Click both read dsPerson's tables.
            this.dsPerson = null;
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;

            // The corp text is cleared only when the user may change it. A read-only or disabled
            // corp selection keeps its value.
            if (this.cboCorp.ReadOnly == false && this.cboCorp.Enabled == true)
            {
                this.cboCorp.Text = "";
            }

            this.cboDept.Text = "";
            this.txtQueryIdCard.Text = "";
            this.txtQueryName.Text = "";

            this.ClearDisplayData();

            // Print and Save are disabled because no person is loaded.
            cmdPrint.Enabled = false;
            cmdSave.Enabled = false;
            cmdQuery.Enabled = true;
        }

        /// <summary>
        /// Copies the edit controls into row 0 of dsPerson's M_Person and M_PsnAppointedHospital
        /// tables, so both tables must already hold a row. An empty selection gives DBNull for some
        /// fields and String.Empty for others, as each branch below shows.
        /// </summary>
        private void SetNewValues()
        {
            this.dsPerson.Tables["M_Person"].Rows[0]["IDCard"] = txtIdCard.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["Name"] = txtName.Text.Trim();
            // Sex is only written when a value is selected. Otherwise the stored value is left as
            // it was.
            if (this.cboSex.SelectedValue != null)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["Sex"] = this.cboSex.SelectedValue.ToString();
            }
            if (!string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                // A blank birth text leaves the stored value unchanged. Otherwise the dashes are
                // removed, so text typed as yyyy-MM-dd is stored as yyyyMMdd.
                this.dsPerson.Tables["M_Person"].Rows[0]["Birth"] = txtBirth.Text.Replace("-", "").Trim();
            }
            this.dsPerson.Tables["M_Person"].Rows[0]["Nation"] = this.cboNation.SelectedValue.ToString();
            this.dsPerson.Tables["M_Person"].Rows[0]["Homeplace"] = this.txtHomePlace.Text.Trim();
            // Each optional code combo with no selection (SelectedIndex below 0) writes DBNull,
            // which clears the field in the row.
            if (this.cboResidentType.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentType"] = this.cboResidentType.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentType"] = DBNull.Value;
            }
            if (this.cboResidentDistrict.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentDistrict"] = this.cboResidentDistrict.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentDistrict"] = DBNull.Value;
            }
            if (this.cboResident.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["Resident"] = this.cboResident.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["Resident"] = DBNull.Value;
            }
            this.dsPerson.Tables["M_Person"].Rows[0]["ResidentAddr"] = this.txtResidentAddr.Text.Trim();
            if (this.cboResidentProvince.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentProvince"] = this.cboResidentProvince.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ResidentProvince"] = DBNull.Value;
            }
            this.dsPerson.Tables["M_Person"].Rows[0]["Address"] = this.txtAddress.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["Zip"] = this.txtZip.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["Tel"] = this.txtTel.Text.Trim();

            if (this.cboFeePsnType.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["FeePsnType"] = this.cboFeePsnType.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["FeePsnType"] = DBNull.Value;
            }

            if (this.cboMedPsnType.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["MedPsnType"] = this.cboMedPsnType.SelectedValue.ToString();
            }
            else
            {
                // An unselected medical person type is stored as an empty string rather than
                // DBNull.
                this.dsPerson.Tables["M_Person"].Rows[0]["MedPsnType"] = "";
            }

            // These payment and kinfolk combos fall back to String.Empty when nothing is selected.
            this.dsPerson.Tables["M_Person"].Rows[0]["FeeMan"] = this.cboFeeMan.SelectedIndex < 0 ? String.Empty : this.cboFeeMan.SelectedValue.ToString();

            this.dsPerson.Tables["M_Person"].Rows[0]["FeeMethod"] = this.cboFeeMethod.SelectedIndex < 0 ? String.Empty : this.cboFeeMethod.SelectedValue.ToString();

            this.dsPerson.Tables["M_Person"].Rows[0]["DeductMode"] = this.cboDeductMode.SelectedIndex < 0 ? String.Empty : this.cboDeductMode.SelectedValue.ToString();
            this.dsPerson.Tables["M_Person"].Rows[0]["DeductCreditCardNo"] = this.txtDeductCreditCardNo.Text.Trim();


            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksName"] = this.txtKinfolksName.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksIDCard"] = this.txtKinfolksIDCard.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksSex"] = this.cboKinfolksSex.SelectedIndex < 0 ? String.Empty : this.cboKinfolksSex.SelectedValue.ToString();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksRelation"] = this.cboKinfolksRelation.SelectedIndex < 0 ? String.Empty : this.cboKinfolksRelation.SelectedValue.ToString();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksAddr"] = this.txtKinfolksAddr.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksZipCode"] = this.txtKinfolksZipCode.Text.Trim();
            this.dsPerson.Tables["M_Person"].Rows[0]["KinfolksTel"] = this.txtKinfolksTel.Text.Trim();

            this.dsPerson.Tables["M_Person"].Rows[0]["LSCBRYBS"] = this.cboLSBS.SelectedIndex < 0 ? String.Empty : this.cboLSBS.SelectedValue.ToString();
            // The checkbox maps to "1" when checked and "0" when not.
            this.dsPerson.Tables["M_Person"].Rows[0]["DNCBBS"] = (this.chkCurrentYearIns.Checked ? "1" : "0");

            // Exp_Status always takes the join method. Status is changed only when it is not
            // already "1": join method "0" sets "0", and any other join method sets "2". So a
            // Status of "2" with join method "0" becomes "0", while a Status of "1" stays "1".
            this.dsPerson.Tables["M_Person"].Rows[0]["Exp_Status"] = this.cboJoinMethod.SelectedValue.ToString();
            if (this.dsPerson.Tables["M_Person"].Rows[0]["Status"].ToString() != "1")
            {
                if (this.cboJoinMethod.SelectedValue.ToString() == "0")
                {
                    this.dsPerson.Tables["M_Person"].Rows[0]["Status"] = "0";
                }
                else
                {
                    this.dsPerson.Tables["M_Person"].Rows[0]["Status"] = "2";
                }                
            }
            // Each of the four hospital slots stores its MI_CODE, or an empty string when nothing
            // is chosen.
            this.dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_1"] = this.cboHosp_1.SelectedIndex < 0 ? String.Empty : this.cboHosp_1.SelectedValue.ToString();
            this.dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_2"] = this.cboHosp_2.SelectedIndex < 0 ? String.Empty : this.cboHosp_2.SelectedValue.ToString();
            this.dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_3"] = this.cboHosp_3.SelectedIndex < 0 ? string.Empty : this.cboHosp_3.SelectedValue.ToString();
            this.dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_4"] = this.cboHosp_4.SelectedIndex < 0 ? string.Empty : this.cboHosp_4.SelectedValue.ToString();

            if (cboKINFOLKSCARDTYPE.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["KINFOLKSCARDTYPE"] = this.cboKINFOLKSCARDTYPE.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["KINFOLKSCARDTYPE"] = DBNull.Value;
            }

            this.dsPerson.Tables["M_Person"].Rows[0]["KINFOLKSMOBILE"] = this.txtKINFOLKSMOBILE.Text.Trim();
            // When checked, FLAG90DAY gets the current year only if it was not set before
            // (oldFlag90Days false), so a year already stored is kept. When unchecked, it is
            // cleared to DBNull.
            if (this.chkFLAG90DAY.Checked)
            {
                if (!this.oldFlag90Days)
                {
                    this.dsPerson.Tables["M_Person"].Rows[0]["FLAG90DAY"] = DateTime.Now.Year.ToString();
                }
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["FLAG90DAY"] = DBNull.Value;
            }
            // A SelectedIndex of -1 means nothing is selected, so DEPUTYBANK is stored as DBNull.
            if (this.cboDEPUTYBANK.SelectedIndex == -1)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["DEPUTYBANK"] = DBNull.Value;
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["DEPUTYBANK"] = this.cboDEPUTYBANK.SelectedValue.ToString();
            }
            this.dsPerson.Tables["M_Person"].Rows[0]["DEPUTYBANKACCOUNT"] = this.txtDEPUTYBANKACCOUNT.Text.Trim();

            // PayMan defaults to "1" only when it is still DBNull, so an existing value is never
            // overwritten. The "M_PERSON" lookup resolves to M_Person through the case-insensitive
            // table-name fallback.
            if (this.dsPerson.Tables["M_PERSON"].Rows[0]["PayMan"] == DBNull.Value)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["PayMan"] = "1";
            }

            // Document type and country, like the other optional codes, store DBNull when
            // unselected.
            if (this.cboZJLX.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ZJLX"] = this.cboZJLX.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ZJLX"] = DBNull.Value;
            }

            if (this.cboCountry.SelectedIndex >= 0)
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["COUNTRY"] = this.cboCountry.SelectedValue.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["COUNTRY"] = DBNull.Value;
            }

            // A blank or whitespace-only document number is stored as DBNull.
            if (!string.IsNullOrEmpty(this.txtZJHM.Text.Trim()))
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ZJHM"] = this.txtZJHM.Text.ToString();
            }
            else
            {
                this.dsPerson.Tables["M_Person"].Rows[0]["ZJHM"] = DBNull.Value;
            }
        }
    }
}
