/*
 * Marks which fields of the corporate preregistration form are required by recoloring their labels
 * from the social security type checkboxes, and releases the form's components on disposal. Each
 * call to the check handler rebuilds both label groups from the current checkbox states, so the
 * order in which boxes are toggled does not matter.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    /// <summary>
    /// 功能：投保单位预登记管理
    /// </summary>
    public partial class ManagePreregistrationCorpInfoForm : Form
    {
        #region //页面控制
        //social security 5险
        private void chkSSType_CheckChanged(object sender, EventArgs e)
        {
            // 医疗保险 医疗，月缴费基数下面的
            if (this.chboMedical.Checked)
            {
                // Only label colors change, signalling required input; the input controls
                // themselves are left untouched.
                this.lblFeeArea.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                // 费种类型
                this.lblFeeType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else
            {
                // Resets to the common color so the labels stop showing as required once medical
                // is unticked.
                this.lblFeeArea.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }

            // 工伤、养老、失业
            if (this.chboCompo.Checked 
                || this.chboEndowment.Checked 
                || this.chboUnemployment.Checked)
            {
                // 每月缴费日期
                this.lblBalanceCyc.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                // 费款所属机构
                this.lblFeeBelongDept.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                // Trade rate joins the same required group as the payment fields.
                this.lblTradeRate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                // 收费经办人
                this.lblPayManager.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                // 收费经办人部门
                this.lblPayManagerDept.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;

                // Both telephone and cellphone labels are marked, not just one.
                this.lblPayManagerTel.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.lblPayManagerCellphone.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else
            {
                // Reached only when all three boxes are clear; unticking injury while endowment
                // stays ticked keeps this group required.
                this.lblBalanceCyc.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeBelongDept.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblTradeRate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayManager.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayManagerDept.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                this.lblPayManagerTel.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayManagerCellphone.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container can be null when the form holds no designer components, so
            // it is guarded; the base dispose still runs in every case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
