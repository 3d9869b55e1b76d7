/*
 * Loads the person picked in the grid into this edit form, keeps the dependent lists in step, and
 * reports field changes. grdPsnList_AfterSelChange reads the company from the grid row, narrows
 * the fee-type list by its SchoolType, replaces dsPerson with the person's data set and calls
 * DisplayPsnInfo, which copies row 0 of M_Person and M_PsnAppointedHospital into the controls
 * while some change handlers are detached. The fee-type, subsidy, district and hospital handlers
 * set RowFilter on the DataViews that hold the codes for those choices. CheckDataChanged and
 * SaveChgDetailInfo both work on dsPerson and compare the Original and Current versions of its
 * rows, and HasDuplicateHospital checks the four hospital combos against each other.
 */
using System;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1List;

using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 修改个人参保信息 Form
    /// </summary>
    public partial class ModiPsnInfoForm : Form
    {
        #region --private
        /// <summary>
        /// 检查重复的定点医疗机构
        /// </summary>
        /// <returns></returns>
        private bool HasDuplicateHospital()
        {
            #region 01- 检查重复的定点医疗机构

            // Each selected hospital combo is compared with every later one by the string form of
            // SelectedValue. Combos with SelectedIndex below 0 are skipped on either side, so one
            // chosen hospital, or none, never counts as a duplicate.
            bool bRet = false;
            C1Combo[] cmbs = {
                            this.cboHosp_1,
                            this.cboHosp_2,
                            this.cboHosp_3,
                            this.cboHosp_4
                        };
            //双层循环判断重复，注意处理只选择了一个的情况
            for (int i = 0; i < cmbs.Length; i++)
            {
                // For example, with hospitals A, empty, A, B: the pass at i=0 skips j=1 and
                // matches at j=2, so the message shows and focus moves to the third combo.
                if (cmbs[i].SelectedIndex >= 0)
                {
                    for (int j = i + 1; j < cmbs.Length; j++)
                    {
                        if (cmbs[j].SelectedIndex >= 0
                            && cmbs[i].SelectedValue.ToString().Equals(cmbs[j].SelectedValue.ToString()))
                        {
                            MessageBox.Show(this, "重复的定点医疗机构!", "提示"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cmbs[j].Focus();
                            bRet = true;
                            // The break leaves only the inner loop; the outer loop goes on, so a
                            // further matching pair shows the message again and moves focus to its
                            // later combo.
                            break;
                        }
                    }
                }
            }
            #endregion
            // True once any pair has matched; false when all chosen hospitals differ.
            return bRet;
        }

        /// <summary>
        /// 判断当前 FORM 中的数据是否做出了更改
        /// </summary>
        /// <returns></returns>
        private bool CheckDataChanged()
        {
            #region 01- 检查数据是否做出了更改
            bool bRet = false;
            // psnSN is set when a grid row is picked, so with no person loaded the result is false
            // and SetNewValues is not called.
            if (psnSN.Length > 0)
            {
                // SetNewValues runs before the data-set check, which is given only dsPerson and
                // never looks at the controls.
                this.SetNewValues();

                if (DataConvert.DataInRecordSetHasChanged(dsPerson))
                {
                    bRet = true;
                }
            }
            return bRet;
            #endregion
        }

        /// <summary>
        /// 根据原始数据和修改后的数据集生成一张描述变更的表 UTABLE_PSN_CHGDETAIL
        /// 备后台作为数据
        /// </summary>
        /// <returns></returns>
        private DataTable SaveChgDetailInfo()
        {
            #region 01- 数据校验，生成变更 Massage
            int columnCount;
            string oldVal, curVal;

            // Collects one detail row per changed field across every table of dsPerson and returns
            // the table PsnChgDetailInfo builds from them.
            PsnChgDetailInfo psnChgDetail = new PsnChgDetailInfo();

            // Only row 0 of each table is compared, so every table must hold at least one row that
            // has an Original version, or the indexer throws.
            foreach (DataTable dt in dsPerson.Tables)
            {
                string tablename = dt.TableName;
                string oldDisplay = string.Empty, curDisplay = string.Empty;

                for (columnCount = 0; columnCount < dt.Columns.Count; columnCount++)
                {
                    // Column names are upper-cased first, so the tests below see the upper-case
                    // form and FIELDNAME is stored upper-cased.
                    string columnName = dt.Columns[columnCount].ColumnName.ToUpper();

                    // Fields named in this list never produce a detail row, even when their values
                    // differ.
                    if ("FEEMAN".Equals(columnName) ||
                       "FEEMETHOD".Equals(columnName) ||
                       "DEDUCTMODE".Equals(columnName) ||
                       " DeductCreditCardNo".Equals(columnName) ||
                       "KINFOLKSCARDTYPE".Equals(columnName) ||
                       "KINFOLKSIDCARD".Equals(columnName))
                    {
                        continue;
                    }

                    // Original is the value as loaded, Current is the edited value; ToString turns
                    // a DBNull cell into an empty string, so null and empty compare as equal.
                    if (dt.Rows[0][columnCount, DataRowVersion.Original] == null)
                    {
                        oldVal = "";
                    }
                    else
                    {
                        oldVal = dt.Rows[0][columnCount, DataRowVersion.Original].ToString();
                    }

                    if (dt.Rows[0][columnCount, DataRowVersion.Current] == null)
                    {
                        curVal = "";
                    }
                    else
                    {
                        curVal = dt.Rows[0][columnCount, DataRowVersion.Current].ToString();
                    }

                    // Values are compared after trimming, so a change only in surrounding spaces
                    // gives no row; 'abc' and 'abc ' count as the same.
                    if (!oldVal.Trim().Equals(curVal.Trim()) && !"Status".Equals(columnName)
                        )
                    {
                        // The display texts come back through the out arguments.
                        pf.GetDisplayValue(tablename, columnName, oldVal, curVal, out oldDisplay, out curDisplay);
                        // For DNCBBS the display texts become 是 or 否: '1' gives 是, while empty and
                        // '0' give 否; any other text stays as GetDisplayValue returned it. For
                        // example, old '' and new '1' are shown as 否 and 是.
                        if ("DNCBBS".Equals(columnName))
                        {
                            //将当年补缴标志的显示值设置为是与否
                            curDisplay = string.IsNullOrEmpty(curDisplay) || curDisplay == "0" || curDisplay == "1"
                                ? (curDisplay == "1" ? "是" : "否")
                                : curDisplay;

                            oldDisplay = string.IsNullOrEmpty(oldDisplay) || oldDisplay == "0" || oldDisplay == "1"
                                ? (oldDisplay == "1" ? "是" : "否")
                                : oldDisplay;
                        }

                        // Each detail row is filled between setNewRow and addNewRow with the raw
                        // old and new values, their display texts, the table name and the
                        // upper-cased column name.
                        psnChgDetail.setNewRow();
                        psnChgDetail.setNEWVALUE(curVal);
                        psnChgDetail.setNEWDISPLAYVALUE(curDisplay);
                        psnChgDetail.setOLDDISPLAYVALUE(oldDisplay);
                        psnChgDetail.setOLDVALUE(oldVal);
                        psnChgDetail.setTABLENAME(tablename);
                        psnChgDetail.setFIELDNAME(columnName);
                        psnChgDetail.addNewRow();
                    }
                }
            }
            #endregion

            return psnChgDetail.getDataTable();
        }

        /// <summary>
        /// 清除用于显示数据的控件中的数据
        /// </summary>
        private void ClearDisplayData()
        {
            #region 01- 设置个人基本信息的显示
            // Text boxes get empty strings, the birth box gets DBNull so it shows no date, and
            // most combos get SelectedIndex -1 so no item stays selected; cboSex is cleared
            // through its Text instead.
            this.txtCorpName.Text = "";
            this.txtSSN.Text = "";
            this.txtDept.Text = "";
            this.txtName.Text = "";
            this.txtIdCard.Text = "";
            this.cboSex.Text = "";
            this.txtBirth.Value = System.DBNull.Value;
            this.txtHomePlace.Text = "";
            this.cboNation.SelectedIndex = -1;
            this.cboResidentType.SelectedIndex = -1;
            this.cboResidentProvince.SelectedIndex = -1;
            this.cboFeePsnType.SelectedIndex = -1;
            this.cboMedPsnType.SelectedIndex = -1;
            this.cboResidentDistrict.SelectedIndex = -1;
            this.txtResidentAddr.Text = "";
            this.txtAddress.Text = "";
            this.txtZip.Text = "";
            this.txtTel.Text = "";
            this.cboMedicalSubsidy.SelectedIndex = -1;
            this.cboFeeMan.SelectedIndex = -1;
            this.cboFeeMethod.SelectedIndex = -1;
            this.cboDeductMode.SelectedIndex = -1;
            this.txtDeductCreditCardNo.Text = "";

            this.txtKinfolksName.Text = "";
            this.txtKinfolksIDCard.Text = "";
            this.cboKinfolksSex.SelectedIndex = -1;
            this.cboKinfolksRelation.SelectedIndex = -1;
            this.txtKinfolksTel.Text = "";
            this.txtKinfolksAddr.Text = "";
            this.txtKinfolksZipCode.Text = "";
            #endregion

            #region 02- 设置定点医疗机构的显示
            // All four hospital combos are deselected the same way.
            this.cboHosp_1.SelectedIndex = -1;
            this.cboHosp_2.SelectedIndex = -1;
            this.cboHosp_3.SelectedIndex = -1;
            this.cboHosp_4.SelectedIndex = -1;
            #endregion
        }

        /// <summary>
        /// 设置一些默认值
        /// </summary>
        private void InitDefaultValues()
        {
            // DisplayPsnInfo runs after this and overwrites the nationality with the stored NATION
            // value.
            this.cboNation.SelectedValue = "01";    //设置国籍为中国
        }

        /// <summary>
        /// 将个人基本信息和定点医疗机构信息显示在“个人基本信息”和“定点医院”的Panel中
        /// </summary>
        private void DisplayPsnInfo()
        {
            #region 01- 显示个人基本信息
            // Every read here uses row 0 of M_Person, so dsPerson must already hold at least one
            // row in that table; ToString turns DBNull cells into empty strings.
            cboZJLX.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["ZJLX"].ToString();
            txtZJHM.Text = dsPerson.Tables["M_Person"].Rows[0]["ZJHM"].ToString();
            cboCountry.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["COUNTRY"].ToString();
            txtName.Text = dsPerson.Tables["M_Person"].Rows[0]["NAME"].ToString();
            txtIdCard.Text = dsPerson.Tables["M_Person"].Rows[0]["IDCARD"].ToString();
            cboSex.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["SEX"].ToString();
            // oldBirth keeps the raw stored birth string; the fee-type handler compares it with
            // the box text, dashes removed, to tell whether the birth date was edited.
            this.oldBirth = dsPerson.Tables["M_Person"].Rows[0]["BIRTH"].ToString(); ;
            txtBirth.Value = DataConvert.GetDisplayDatetimeEx(dsPerson.Tables["M_Person"].Rows[0]["BIRTH"].ToString());
            txtHomePlace.Text = dsPerson.Tables["M_Person"].Rows[0]["HomePlace"].ToString();
            cboNation.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["NATION"].ToString();
            cboResidentType.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["ResidentType"].ToString();
            cboResidentProvince.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["ResidentProvince"].ToString();

            // The fee-type handler is detached while the stored value is set, run once by hand
            // with null arguments, and then attached again, so it runs exactly once during
            // loading.
            cboFeePsnType.SelectedValueChanged -= cboFeePsnType_SelectedValueChanged;


            // oldFeePsntype must be set before the manual handler call, because that handler
            // compares the current fee type with it to choose its 90-day branch.
            oldFeePsntype = dsPerson.Tables["M_Person"].Rows[0]["FEEPSNTYPE"].ToString();

            cboFeePsnType.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["FEEPSNTYPE"].ToString();
            // Running the handler directly refilters dvMedPsnType, dvMedicalSubsidy and dvLXBS for
            // the loaded fee type before the medical type is set below.
            cboFeePsnType_SelectedValueChanged(null, null);

            cboFeePsnType.SelectedValueChanged += cboFeePsnType_SelectedValueChanged;

            string medpsntype = dsPerson.Tables["M_Person"].Rows[0]["MEDPSNTYPE"].ToString();
            cboMedPsnType.SelectedValue = medpsntype;


            cboResidentDistrict.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["ResidentDistrict"].ToString();
            cboResident.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["Resident"].ToString();
            txtResidentAddr.Text = dsPerson.Tables["M_Person"].Rows[0]["RESIDENTADDR"].ToString();
            txtAddress.Text = dsPerson.Tables["M_Person"].Rows[0]["ADDRESS"].ToString();
            txtZip.Text = dsPerson.Tables["M_Person"].Rows[0]["ZIP"].ToString();
            txtTel.Text = dsPerson.Tables["M_Person"].Rows[0]["TEL"].ToString();

            this.cboFeeMan.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["FeeMan"].ToString();
            this.cboFeeMethod.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["FeeMethod"].ToString();
            this.cboDeductMode.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["DeductMode"].ToString();
            this.txtDeductCreditCardNo.Text = dsPerson.Tables["M_Person"].Rows[0]["DeductCreditCardNo"].ToString();
            this.txtKinfolksName.Text = dsPerson.Tables["M_Person"].Rows[0]["KinfolksName"].ToString();
            this.cboKinfolksSex.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["KinfolksSex"].ToString();
            this.cboKinfolksRelation.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["KinfolksRelation"].ToString();
            this.txtKinfolksTel.Text = dsPerson.Tables["M_Person"].Rows[0]["KinfolksTel"].ToString();
            this.txtKinfolksAddr.Text = dsPerson.Tables["M_Person"].Rows[0]["KinfolksAddr"].ToString();
            this.txtKinfolksZipCode.Text = dsPerson.Tables["M_Person"].Rows[0]["KinfolksZipCode"].ToString();
            this.cboLSBS.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["LSCBRYBS"].ToString();     //离休标识
            // The box is ticked only when DNCBBS is exactly '1'; empty, DBNull or any other value
            // leaves it clear.
            this.chkCurrentYearIns.Checked = dsPerson.Tables["M_Person"].Rows[0]["DNCBBS"].ToString().Equals("1"); //是否当年补缴

            // Values 0 and 1 choose a label colour scheme below; any other value leaves the labels
            // as they are.
            cboJoinMethod.SelectedValue = dsPerson.Tables["M_Person"].Rows[0]["Exp_Status"].ToString();  //参加方式

            //根据参加方式变更标签字体颜色
            if (cboJoinMethod.SelectedValue.ToString().Equals("0"))
            {
                // Join method 0 marks the listed labels as required.
                ChangeLabelColorToNewJoin();
            }
            else if (cboJoinMethod.SelectedValue.ToString().Equals("1"))
            {
                ChangeLabelColorToResume();
            }

            //显示亲属身份证号
            this.txtKinfolksIDCard.Text = dsPerson.Tables["M_Person"].Rows[0]["KinfolksIDCard"].ToString();

            // These reads name the table M_PERSON; DataSet table lookup ignores case when only one
            // table has the name, so it finds M_Person. Just below, FLAG90DAY ticks its box for
            // any non-null value, not only for '1'.
            this.txtKINFOLKSMOBILE.Text = dsPerson.Tables["M_PERSON"].Rows[0]["KINFOLKSMOBILE"].ToString();
            this.cboKINFOLKSCARDTYPE.SelectedValue = dsPerson.Tables["M_PERSON"].Rows[0]["KINFOLKSCARDTYPE"].ToString();

            //FLAG90DAY
            this.chkFLAG90DAY.Checked = dsPerson.Tables["M_PERSON"].Rows[0]["FLAG90DAY"] == System.DBNull.Value ? false : true;
            // flag starts false and receives its value from IsFLag90Day, which is given the
            // selected fee type (empty when none) and the birth text with dashes stripped.
            bool flag = false;
            // IsFLag90Day decides here, through the out flag, only whether the box may be edited.
            // The ticked state read above is kept.
            CommonFunction.IsFLag90Day(
                cboFeePsnType.SelectedIndex > -1 ? cboFeePsnType.SelectedValue.ToString() : "",
                    string.IsNullOrEmpty(txtBirth.Text.Trim()) ? "" : txtBirth.Text.Trim().Replace("-", ""), out flag);
            this.chkFLAG90DAY.Enabled = flag;
            // oldFlag90Days records the loaded tick state so the fee-type handler can put it back
            // when fee type and birth date are both unchanged.
            this.oldFlag90Days = this.chkFLAG90DAY.Checked;

            //账号信息
            if (dsPerson.Tables["M_PERSON"].Rows[0]["DEPUTYBANK"] == System.DBNull.Value)
            {
                // A null DEPUTYBANK clears the bank selection instead of looking up an empty
                // value.
                cboDEPUTYBANK.SelectedIndex = -1;
            }
            else
            {
                cboDEPUTYBANK.SelectedValue = dsPerson.Tables["M_PERSON"].Rows[0]["DEPUTYBANK"].ToString();
            }
            this.txtDEPUTYBANKACCOUNT.Text = dsPerson.Tables["M_PERSON"].Rows[0]["DEPUTYBANKACCOUNT"].ToString();

            // PayMan equal to 2 shows the notice dialog and locks the bank and account fields; any
            // other value, or null, unlocks them.
            if (dsPerson.Tables["M_PERSON"].Rows[0]["PayMan"] != System.DBNull.Value &&
                Convert.ToInt32(dsPerson.Tables["M_PERSON"].Rows[0]["PayMan"]) == 2)
            {
                msgBox.SetMsg("    委托代发银行信息为参保人亲属信息的\r\n\r\n如需变更请到社保经办机构前台进行办理！");
                msgBox.ShowDialog();
                this.cboDEPUTYBANK.Enabled = this.txtDEPUTYBANKACCOUNT.Enabled = false;
            }
            else
            {
                this.cboDEPUTYBANK.Enabled = this.txtDEPUTYBANKACCOUNT.Enabled = true;
            }
            #endregion

            #region 02- 显示定点医疗机构信息
            // Hospitals are shown only when exactly one appointed-hospital row exists; with zero
            // or several rows the four combos are not touched.
            if (dsPerson.Tables["M_PsnAppointedHospital"].Rows.Count == 1)
            {
                cboHosp_1.SelectedValue = dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_1"].ToString();
                // If the stored code is not in the combo's list, SelectedIndex stays -1 and the
                // leftover text is cleared so no old name is shown.
                if (cboHosp_1.SelectedIndex == -1)
                {
                    cboHosp_1.Text = string.Empty;
                }
                cboHosp_2.SelectedValue = dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_2"].ToString();
                if (cboHosp_2.SelectedIndex == -1)
                {
                    cboHosp_2.Text = string.Empty;
                }
                cboHosp_3.SelectedValue = dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_3"].ToString();
                if (cboHosp_3.SelectedIndex == -1)
                {
                    cboHosp_3.Text = string.Empty;
                }
                cboHosp_4.SelectedValue = dsPerson.Tables["M_PsnAppointedHospital"].Rows[0]["Hosp_4"].ToString();
                if (cboHosp_4.SelectedIndex == -1)
                {
                    cboHosp_4.Text = string.Empty;
                }
            }



            #endregion
        }
        #endregion

        #region --事件响应函数

        /// <summary>
        /// 选择公司
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With nothing selected there is no company code to load departments for.
            if (cboCorp.SelectedIndex < 0)
                return;

            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 根据费用类型加载医疗类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFeePsnType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // An unselected fee type or province is passed on as an empty string.
            string feePsnTypeSelValue = cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();
            string residentProvinceSelValue = cboResidentProvince.SelectedIndex >= 0 ? cboResidentProvince.SelectedValue.ToString() : string.Empty;

            //加载医疗类别
            this.dvMedPsnType.RowFilter = "Code In (" + string.Join(",", FeeTypeMedType.getMedTypeByFeeType(feePsnTypeSelValue, "0")) + ")";

            //加载医疗补助类型
            string schoolTypeSelV = (this.corpInfo == null ? "" : this.corpInfo.SchoolType);
            // With no company loaded, corpInfo is null and the subsidy and LXBS filters use an
            // empty school type. Each filter joins the codes from FeeTypeMedType with commas
            // inside Code In (...), so the items must already be written as filter literals.
            this.dvMedicalSubsidy.RowFilter = "Code In (" + string.Join(",",
                FeeTypeMedType.getMedicalSubsidy(schoolTypeSelV, feePsnTypeSelValue, "")) + ")";

            //加载离退休
            this.dvLXBS.RowFilter = "Code In (" + string.Join(",",
                        FeeTypeMedType.getLSBS(schoolTypeSelV, feePsnTypeSelValue, "")) + ")";

            // When a filter leaves exactly one medical type or one subsidy, it is selected
            // automatically; with several, the current choice is left as is.
            if (this.dvMedPsnType.Count == 1)
            {
                this.cboMedPsnType.SelectedValue = this.dvMedPsnType[0]["Code"].ToString();
            }

            if (this.dvMedicalSubsidy.Count == 1)
            {
                this.cboMedicalSubsidy.SelectedValue = this.dvMedicalSubsidy[0]["Code"].ToString();
            }

            // The 90-day flag is reworked only when a fee type is chosen and a birth date is
            // present.
            if (this.cboFeePsnType.SelectedIndex > -1 && !string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                // selectedvalueis23 is overwritten through the out argument and decides whether
                // the box may be edited; the return value is the tick state used when fee type or
                // birth has changed.
                bool selectedvalueis23 = true;
                bool flag90Day = CommonFunction.IsFLag90Day(cboFeePsnType.SelectedIndex > -1 ? cboFeePsnType.SelectedValue.ToString() : "",
                    string.IsNullOrEmpty(txtBirth.Text.Trim()) ? "" : txtBirth.Text.Trim().Replace("-", ""), out selectedvalueis23);

                // When fee type and birth date both match what was loaded, the stored tick state
                // comes back, and the box stays editable only for fee type 23 and then only if the
                // helper allows it. For example, type 23, unchanged birth and out value true give
                // the stored tick with the box enabled.
                if (oldFeePsntype.Equals(cboFeePsnType.SelectedValue.ToString()) && oldBirth.Equals(txtBirth.Text.Trim().Replace("-", "")))
                {
                    this.chkFLAG90DAY.Checked = this.oldFlag90Days;
                    if (this.cboFeePsnType.SelectedValue.ToString() == "23")
                    {
                        this.chkFLAG90DAY.Enabled = selectedvalueis23;
                    }
                    else
                    {
                        this.chkFLAG90DAY.Enabled = false;
                    }
                }
                else
                {
                    // After a real change the helper's result is applied, and a ticked box also
                    // sets cboLSBS to 3.
                    this.chkFLAG90DAY.Checked = flag90Day;
                    this.chkFLAG90DAY.Enabled = selectedvalueis23;

                    if (this.chkFLAG90DAY.Checked)
                    {
                        this.cboLSBS.SelectedValue = "3";
                    }
                }
            }
        }

        /// <summary>
        /// 选择医疗类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMedPsnType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            #region 判断控件的空值
            //医疗类别值为空
            if (cboMedPsnType.SelectedIndex < 0)
            {
                return;
            }

            //费用类型值为空
            if (cboFeePsnType.SelectedIndex < 0)
            {
                return;
            }

            // A missing company brings a prompt and moves focus to the company combo; the
            // medical-type selection itself is kept.
            if (this.corpInfo == null)
            {
                MessageBox.Show(this, "请选择公司和部门", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.Focus();
            }
            #endregion
        }

        private void ModiPsnInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            //把回车键转换成Tab
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus on as Tab would; the form only sees keys before its controls
                // when KeyPreview is on.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 修改亲属信息录入状态
        /// </summary>
        /// <param name="inputStatus"></param>
        private void ChangeKinfolksInputStatus(bool inputStatus)
        {
            // True enables and false disables these six kin fields together; the kin ID card, card
            // type and mobile fields are not part of this set.
            this.txtKinfolksName.Enabled = inputStatus;
            this.cboKinfolksSex.Enabled = inputStatus;
            this.cboKinfolksRelation.Enabled = inputStatus;
            this.txtKinfolksTel.Enabled = inputStatus;
            this.txtKinfolksAddr.Enabled = inputStatus;
            this.txtKinfolksZipCode.Enabled = inputStatus;
        }

        private void grdPsnList_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            #region 01 - 获取选择人员的个人信息并显示

            // A grid holding only its fixed rows has no person to load.
            if (this.grdPsnList.Rows.Count == this.grdPsnList.Rows.Fixed)
            {
                return;
            }

            // These filters are cleared before the new person's company narrows the fee-type list
            // again.
            dvHosp_1.RowFilter = string.Empty;
            dvHosp_2.RowFilter = string.Empty;
            dvHosp_3.RowFilter = string.Empty;

            dvFeePsnType.RowFilter = string.Empty;
            int iRow = this.grdPsnList.RowSel;
            // RowSel 0 is treated as no person selected.
            if (iRow == 0)
            {
                return;
            }

            // psnSN, corpSN and deptId are form fields; a non-empty psnSN is what lets
            // CheckDataChanged report changes.
            psnSN = Convert.ToString(this.grdPsnList.Rows[iRow]["PsnSN"]);
            corpSN = Convert.ToString(grdPsnList[iRow, "CorpSN"]);
            deptId = Convert.ToString(grdPsnList[iRow, "Dept_Id"]);
            txtCorpName.Text = Convert.ToString(grdPsnList[iRow, "Corp_Name"]);
            txtSSN.Text = Convert.ToString(grdPsnList[iRow, "SSN"]);
            txtDept.Text = Convert.ToString(grdPsnList[iRow, "Dept_Name"]);
            txtIdCard.Text = Convert.ToString(grdPsnList[iRow, "IDCard"]);
            // The fetched company's SchoolType drives the fee-type filter and the switch below.
            DataSet corpSet = pf.GetCorpInfo(corpSN);
            this.corpInfo = CorpCommon.setCorpInfo(corpSet);
            //根据公司性质缩小费用类别选择范围
            dvFeePsnType.RowFilter = "CODE IN ("+string.Join(",", FeeTypeMedType.getFeePsnType(this.corpInfo.SchoolType))+")";

            // Every branch clears the fee-payer filter and enables the kin fields, so the school
            // type does not change the outcome here.
            switch (corpInfo.SchoolType)
            {
                case "":
                {
                    this.dvFeeMan.RowFilter = string.Empty;
                    this.ChangeKinfolksInputStatus(true);
                    break;
                }
                case "100":  //机关单位
                {
                    this.dvFeeMan.RowFilter = string.Empty;
                    this.ChangeKinfolksInputStatus(true);
                    break;
                }
                default:
                {
                    this.dvFeeMan.RowFilter = string.Empty;
                    this.ChangeKinfolksInputStatus(true);
                    break;
                }
            }

            // A single remaining fee type or payer is preselected; this runs before dsPerson is
            // replaced, and DisplayPsnInfo then sets the fee type from the stored record.
            if (this.dvFeePsnType.Count == 1)
            {
                this.cboFeePsnType.SelectedValue = this.dvFeePsnType[0]["Code"].ToString();
            }
            if (this.dvFeeMan.Count == 1)
            {
                this.cboFeeMan.SelectedValue = this.dvFeeMan[0]["Code"].ToString();
            }
            // dsPerson now holds the newly selected person; all later reads and the change detail
            // work on this set.
            dsPerson = pf.GetPersonInfo(psnSN);

            //加载默认值
            InitDefaultValues();
            // The join-method handler stays detached while the record is shown and SelFeePsnType
            // runs, so setting Exp_Status does not trigger it.
            this.cboJoinMethod.SelectedValueChanged -= cboJoinMethod_SelectedValueChanged;

            DisplayPsnInfo();
            this.SelFeePsnType(sender, e);

            // Once a person is loaded, saving is allowed and printing is turned off.
            this.cmdSave.Enabled = true;
            this.cmdPrint.Enabled = false;

            #endregion

            this.cboJoinMethod.SelectedValueChanged += cboJoinMethod_SelectedValueChanged;
            // label8 is recoloured after the handler is back, blue for join method 0 and black for
            // 1, replacing the colour ChangeLabelColorToNewJoin gave it.
            if (cboJoinMethod.SelectedValue.ToString() == "0")
            {
                this.label8.ForeColor = System.Drawing.Color.Blue;
            }
            else if (cboJoinMethod.SelectedValue.ToString() == "1")
            {
                this.label8.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Clearing the department text also clears its Value, so an emptied box holds no
            // department.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void cboCorp_TextChanged(object sender, EventArgs e)
        {
            // Emptying the company text clears the selection, the department value and text, and
            // the tree nodes, so no department of the old company stays chosen.
            if (string.IsNullOrEmpty(cboCorp.Text.Trim()))
            {
                this.cboCorp.SelectedIndex = -1;
                this.cboDept.Value = null;
                this.cboDept.Text = string.Empty;
                this.treeViewForm.DropDownTreeView.Nodes.Clear();
            }
        }

        /// <summary>
        /// 选择缴费方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFeeMan_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cboFeeMethod_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Shared key handler for the hospital combos: Escape closes the list, and other keys
            // refilter the combo's DataView by the typed text.
            if (sender as C1Combo != null)
            {
                C1Combo cmb = sender as C1Combo;
                if (e.KeyCode == Keys.Escape)
                {
                    cmb.CloseCombo();
                }
                else
                {
                    if (cmb.DataSource as DataView != null)
                    {
                        DataView dvH = cmb.DataSource as DataView;
                        // Arrow keys move within the list, so they skip the refilter and keep the
                        // text as is.
                        if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                        {
                            // The trimmed text is kept in Tag while the filter changes and written
                            // back after, with the caret at its end, so typing carries on where it
                            // was.
                            cmb.Tag = cmb.Text.Trim();
                            if (cmb.Tag != null && !string.IsNullOrEmpty(cmb.Tag.ToString()))
                            {
                                // The filter is built by ControlCommon.DealWhenC1ComboChangeEx
                                // from the text and the listed search columns; an empty text
                                // removes the filter.
                                dvH.RowFilter = ControlCommon.DealWhenC1ComboChangeEx(cmb.Tag.ToString(), "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR");
                            }
                            else
                            {
                                dvH.RowFilter = string.Empty;
                            }
                            cmb.Text = cmb.Tag.ToString();
                            cmb.Select(cmb.Text.Length, 0);
                        }

                        // With one match it is selected at once from the combo's value column;
                        // with several the list opens for picking; with none nothing changes.
                        if (dvH.Count == 1)
                        {
                            cmb.SelectedValue = cmb.Columns[cmb.ValueMember].Text;
                        }
                        else if (dvH.Count > 1)
                        {
                            cmb.OpenCombo();
                        }
                    }
                }
            }
        }

        private void cboResidentDistrict_SelectedValueChanged(object sender, EventArgs e)
        {
            string districtSelV = string.Empty;
            // An unselected district gives an empty code, and the street filter from
            // BussinessLogicCommon is applied to dvResident either way.
            if (cboResidentDistrict.SelectedIndex >= 0)
            {
                districtSelV = cboResidentDistrict.SelectedValue.ToString();
            }
            this.dvResident.RowFilter = BussinessLogicCommon.GetResidentStreetFromResidentDistrict(districtSelV);
        }

        private void cboMedicalSubsidy_SelectedValueChanged(object sender, EventArgs e)
        {
            // Nothing happens while the subsidy combo has no selection or no text.
            if (this.cboMedicalSubsidy.SelectedIndex < 0 || string.IsNullOrEmpty(this.cboMedicalSubsidy.Text.Trim()))
            {
                return;
            }

            string predicalSelV = this.cboMedicalSubsidy.SelectedValue.ToString();
            // Any code other than 000 fixes payer and method to 1 and locks them along with
            // deduction mode and card number; 000 unlocks payer and method only and leaves the
            // deduction fields as they were.
            if (!predicalSelV.Equals("000"))
            {
                //若选择了医疗补助类型中的其他，设置缴费方式为由财政统筹并禁用缴费方式下拉框
                this.cboFeeMan.SelectedValue = "1";
                this.cboFeeMethod.SelectedValue = "1";
                this.cboFeeMan.Enabled = false;
                this.cboFeeMethod.Enabled = false;
                this.cboDeductMode.Enabled = false;
                this.txtDeductCreditCardNo.Enabled = false;
            }
            else
            {
                this.cboFeeMan.Enabled = true;
                this.cboFeeMethod.Enabled = true;
            }
        }

        private void cboMedicalSubsidy_TextChanged(object sender, EventArgs e)
        {
            // An emptied text also drops the selection, so SelectedValue no longer returns the
            // last item.
            if (string.IsNullOrEmpty(this.cboMedicalSubsidy.Text.Trim()))
            {
                this.cboMedicalSubsidy.SelectedIndex = -1;
            }
        }

        private void cboKinfolksSex_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboKinfolksRelation_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtKinfolksIDCard_TextChanged(object sender, EventArgs e)
        {
        }

        private void SetC1ComboSelectedValueToNull(C1Combo c1Combo)
        {
            // Drops the selection when the combo's text is blank or only spaces.
            if (string.IsNullOrEmpty(c1Combo.Text.Trim()))
            {
                c1Combo.SelectedIndex = -1;
            }
        }

        private void SetC1ComboToUnavailable(C1Combo c1Combo)
        {
            // Deselects and disables in one step, so a disabled combo never carries a value.
            c1Combo.SelectedIndex = -1;
            c1Combo.Enabled = false;
        }

        private void cboLSBS_TextChanged(object sender, EventArgs e)
        {
            SetC1ComboSelectedValueToNull(this.cboLSBS);
        }

        private void txtResidentAddr_Leave(object sender, EventArgs e)
        {
            // The mailing address is filled from the residence address only while it is still
            // blank; a typed address is never overwritten.
            if (string.IsNullOrEmpty(this.txtAddress.Text.Trim()))
            {
                this.txtAddress.Text = this.txtResidentAddr.Text.Trim();
            }
        }

        private void cboResidentProvince_SelectedValueChanged(object sender, EventArgs e)
        {
            string feePsnTypeSelV = cboFeePsnType.SelectedIndex >= 0 ? cboFeePsnType.SelectedValue.ToString() : string.Empty;
            string provinceSelV = cboResidentProvince.SelectedIndex >= 0 ? cboResidentProvince.SelectedValue.ToString() : string.Empty;
        }
        #endregion

        #region 更改 label 在数据改变时颜色的显示

        private void ChangeLabelColorToNewJoin()
        {
            // Marks the fields required for a new join with LABEL_COLOR_NEEDED; label8 is among
            // them and is recoloured later in grdPsnList_AfterSelChange.
            this.lblSex.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblBirth.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblHomePlace.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblNation.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblResidentType.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblResidentProvince.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblFeePsnType.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblMedPsnType.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblResidentDistrict.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblResident.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblAddress.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblFeeMan.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblFeeMethod.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblHosp_1.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.lblLSBS.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.label8.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.label21.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.label40.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
            this.label42.ForeColor = ConstDefinitionsClass.LABEL_COLOR_NEEDED;
        }

        #endregion
    }
}
