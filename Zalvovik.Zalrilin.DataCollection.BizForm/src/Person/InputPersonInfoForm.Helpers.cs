/*
 * Handlers and helpers of the person input form. Choosing a unit loads its info into corpInfo,
 * reloads the department tree and increase reasons, narrows the fee-type list by the unit's
 * SchoolType, and enables groupBox2. The fee-type handler then reads corpInfo to narrow the
 * medical type, subsidy and dvLXBS lists, so it expects a unit to be chosen first; without one it
 * uses an empty school type. The remaining helpers check the four hospital combos for duplicates,
 * build the increase table layout and clear all inputs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
    public partial class InputPersonInfoForm
    {
        /// <summary>
        /// 选择单位：取单位信息，加载部门树、增员原因，并按单位类型缩小缴费人员类别范围
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no selection, corpInfo and all lists are left as they were.
            if (cboCorp.SelectedIndex < 0)
            {
                return;
            }

            string corpSN = cboCorp.SelectedValue.ToString();
            DataSet dsCorp = pf.GetCorpInfo(corpSN);
            // If the unit has no row, nothing else runs: the tree, reasons and fee filter keep
            // their previous state, and groupBox2 is not enabled by this call.
            if (dsCorp.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // corpInfo is replaced before the filters below, because they read SchoolType from it.
            this.corpInfo = CorpCommon.setCorpInfo(dsCorp);
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(corpSN);

            //取得增员原因
            DataSet validitySet = new PsnChgFacade().GetIncreaseReason();
            // The increase reasons are fetched again on every unit change, through a new facade
            // instance each time.
            cboIncreaseReason.DataSource = validitySet.Tables[0];
            cboIncreaseReason.DisplayMember = "NAME";
            cboIncreaseReason.ValueMember = "CODE";

            //根据单位性质缩小费用类别选择范围
            dvFeePsnType.RowFilter = "CODE IN (" + string.Join(",", FeeTypeMedType.getFeePsnType(this.corpInfo.SchoolType)) + ")";
            // The fee-type filter above joins the codes from getFeePsnType with commas inside CODE
            // IN (...). With codes a and b it reads CODE IN (a,b), so the codes must already be in
            // filter syntax. The group is enabled only after the filters are set, and
            // InitDefaultValues runs last.
            groupBox2.Enabled = true;
            InitDefaultValues();
        }

        /// <summary>
        /// 根据费用类型加载医疗类别
        /// </summary>
        private void cboFeePsnType_SelectedValueChanged(object sender, EventArgs e)
        {
            // A missing fee type or unit becomes an empty string, never null, and is passed on
            // that way to the FeeTypeMedType lookups.
            string feePsnTypeSelValue = cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();
            string schoolTypeSelV = (this.corpInfo == null ? "" : this.corpInfo.SchoolType);

            //加载医疗类别
            this.dvMedPsnType.RowFilter = "Code In (" + string.Join(",", FeeTypeMedType.getMedTypeByFeeType(feePsnTypeSelValue, "0")) + ")";
            //加载医疗补助类型
            this.dvMedicalSubsidy.RowFilter = "Code In (" + string.Join(",", FeeTypeMedType.getMedicalSubsidy(schoolTypeSelV, feePsnTypeSelValue, "")) + ")";
            //加载零散参保人员标识
            this.dvLXBS.RowFilter = "Code In (" + string.Join(",", FeeTypeMedType.getLSBS(schoolTypeSelV, feePsnTypeSelValue, "")) + ")";

            // When a filter leaves exactly one medical type or one subsidy, that entry is selected
            // automatically. With zero or several entries the current choice stays. dvLXBS gets no
            // such auto-select.
            if (this.dvMedPsnType.Count == 1)
            {
                this.cboMedPsnType.SelectedValue = this.dvMedPsnType[0]["Code"].ToString();
            }
            if (this.dvMedicalSubsidy.Count == 1)
            {
                this.cboMedicalSubsidy.SelectedValue = this.dvMedicalSubsidy[0]["Code"].ToString();
            }

            //入院未满90天
            if (this.cboFeePsnType.SelectedIndex > -1 && !string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                bool selectedvalueis23;
                // Runs only when both a fee type and a birth value are present, and dashes are
                // removed from the birth value first. The return value sets the tick, while the
                // out flag decides whether the box can be changed by hand. Without a fee type or
                // birth value the box keeps its state.
                this.chkFLAG90DAY.Checked = CommonFunction.IsFLag90Day(feePsnTypeSelValue, txtBirth.Text.Trim().Replace("-", ""), out selectedvalueis23);
                this.chkFLAG90DAY.Enabled = selectedvalueis23;
            }
        }

        /// <summary>
        /// 检查重复的定点医疗机构
        /// </summary>
        /// <returns></returns>
        private bool HasDuplicateHospital()
        {
            #region 01- 检查重复的定点医疗机构

            // bRet is only ever set to true, so one duplicate pair is enough. Example: hospitals 1
            // and 3 share a code and 2 is empty. At i=0, j=2 matches, the message shows, focus
            // moves to the third combo, and the method returns true.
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
                if (cmbs[i].SelectedIndex >= 0)
                {
                    // Starting at i + 1 compares each pair only once. An empty combo is never
                    // compared, so a single selected hospital never counts as a duplicate.
                    for (int j = i + 1; j < cmbs.Length; j++)
                    {
                        // Values are compared as strings, so two entries whose codes differ only
                        // in type still match when their text is equal.
                        if (cmbs[j].SelectedIndex >= 0
                            && cmbs[i].SelectedValue.ToString().Equals(cmbs[j].SelectedValue.ToString()))
                        {
                            MessageBox.Show(this, "重复的定点医疗机构!", "提示"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Focus goes to the later combo of the pair, because that is the one
                            // the user most likely filled in second.
                            cmbs[j].Focus();
                            // The message is shown for the first match with each earlier combo,
                            // and the outer loop keeps running afterwards.
                            bRet = true;
                            break;
                        }
                    }
                }
            }
            #endregion
            return bRet;
        }


        /// <summary>
        /// 增员记录表结构
        /// </summary>
        private DataTable MakeIncrPsnListDataTable()
        {
            // Every column is a string, so callers must supply codes as text.
            DataTable table = new DataTable("PSNInCrease");
            table.Columns.Add("PsnSN", typeof(string));
            table.Columns.Add("CorpSN", typeof(string));
            table.Columns.Add("Dept_Id", typeof(string));
            table.Columns.Add("FeeReasonCode", typeof(string));
            return table;
        }

        /// <summary>
        /// 清除个人信息录入控件中的数据
        /// </summary>
        private void ClearDisplayData()
        {
            // Resets every person input: combos to no selection, text boxes to empty, the 90-day
            // box off, and the photo removed.
            this.cboZJLX.SelectedIndex = -1;
            this.txtZJHM.Text = "";
            this.cboCountry.SelectedIndex = -1;
            this.txtIdCard.Text = "";
            this.txtName.Text = "";
            this.cboSex.SelectedIndex = -1;
            // The birth box gets DBNull rather than text, so it holds no date at all and the
            // 90-day check in cboFeePsnType_SelectedValueChanged is skipped until a new birth
            // value is entered.
            this.txtBirth.Value = DBNull.Value;
            this.txtHomePlace.Text = "";
            this.cboNation.SelectedIndex = -1;
            this.cboResidentType.SelectedIndex = -1;
            this.cboResidentProvince.SelectedIndex = -1;
            this.cboResidentDistrict.SelectedIndex = -1;
            this.cboResident.SelectedIndex = -1;
            this.txtResidentAddr.Text = "";
            this.txtAddress.Text = "";
            this.txtZip.Text = "";
            this.txtTel.Text = "";
            this.cboFeePsnType.SelectedIndex = -1;
            this.cboMedPsnType.SelectedIndex = -1;
            this.cboMedicalSubsidy.SelectedIndex = -1;
            this.cboLSBS.SelectedIndex = -1;
            this.cboFeeMan.SelectedIndex = -1;
            this.cboFeeMethod.SelectedIndex = -1;
            this.cboDeductMode.SelectedIndex = -1;
            this.txtDeductCreditCardNo.Text = "";
            this.cboDEPUTYBANK.SelectedIndex = -1;
            this.txtDEPUTYBANKACCOUNT.Text = "";
            this.cboHosp_1.SelectedIndex = -1;
            this.cboHosp_2.SelectedIndex = -1;
            this.cboHosp_3.SelectedIndex = -1;
            this.cboHosp_4.SelectedIndex = -1;
            this.txtKINFOLKSMOBILE.Text = "";
            this.txtKinfolksName.Text = "";
            this.txtKinfolksIDCard.Text = "";
            this.cboKinfolksSex.SelectedIndex = -1;
            this.cboKinfolksRelation.SelectedIndex = -1;
            this.cboKINFOLKSCARDTYPE.SelectedIndex = -1;
            this.txtKinfolksTel.Text = "";
            this.txtKinfolksAddr.Text = "";
            this.txtKinfolksZipCode.Text = "";
            this.chkFLAG90DAY.Checked = false;
            this.picPhoto.Image = null;
            // The two private strings kept with the ID fields are reset too, so no values from an
            // earlier person remain after clearing.
            this._idCard = "";
            this._ZJHM = "";
        }
    }
}
