/*
 * Reuses the cash-payment confirm screen for people receiving a medical subsidy, changing only the
 * title and the query and save calls it makes.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 享受医疗财政补助确认：与现金缴费确认相同的画面，对象为享受医疗财政补助的人员（金额为补助额）
    /// </summary>
    public class MedicalSubsidyConfirmForm : FeeConfirmForm
    {
        public MedicalSubsidyConfirmForm()
        {
            this.Name = "MedicalSubsidyConfirmForm";
            this.Text = "享受医疗财政补助确认";
        }

        /// <summary>
        /// The base form's query and save events call these overrides, so the grid, checks and
        /// write-back loop stay the same.
        /// </summary>
        protected override DataSet GetConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return fundFacade.GetSubsidyConfirmInfo(bizYear, corpSN, deptId, psnType);
        }

        protected override string SaveConfirmInfo(string bizYear, string corpSN, DataSet confirmDataSet)
        {
            return fundFacade.SaveSubsidyConfirmInfo(bizYear, corpSN, confirmDataSet, OperatorInfo.OperatorId);
        }
    }
}
