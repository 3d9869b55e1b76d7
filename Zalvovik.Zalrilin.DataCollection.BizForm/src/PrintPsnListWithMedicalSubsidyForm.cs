/*
 * Reuses the inherited due-fee list screen for persons who receive a medical subsidy. The
 * overrides swap in the PSN_MEDICAL_SUBSIDY_LIST report and fetch fundFacade's subsidy
 * confirmation info, passing year, unit, department and person type straight through.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.BizForm.Report;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 享受城乡居民基本医疗保险财政补助人员名册：与应缴情况表相同的画面，对象为享受医疗财政补助的人员（金额为补助额）
    /// </summary>
    public class PrintPsnListWithMedicalSubsidyForm : PrintDueFeePsnListForm
    {
        public PrintPsnListWithMedicalSubsidyForm()
        {
            this.Name = "PrintPsnListWithMedicalSubsidyForm";
            this.Text = "享受城乡居民基本医疗保险财政补助人员名册";
        }

        protected override string ReportName
        {
            get { return "PSN_MEDICAL_SUBSIDY_LIST"; }
        }

        protected override DataSet GetPrintData(string bizYear, string corpSN, string deptId, string psnType)
        {
            return fundFacade.GetSubsidyConfirmInfo(bizYear, corpSN, deptId, psnType);
        }
    }
}
