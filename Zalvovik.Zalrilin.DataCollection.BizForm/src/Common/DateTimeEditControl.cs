/*
 * Date input box that shows and edits dates as yyyy-MM-dd and treats an empty box as a null value.
 */
using C1.Win.C1Input;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Common
{
    /// <summary>
    /// 日期录入控件（格式yyyy-MM-dd，可下拉选择日期）
    /// </summary>
    public class DateTimeEditControl : C1DateEdit
    {
        public DateTimeEditControl()
        {
            this.CustomFormat = "yyyy-MM-dd";
            this.FormatType = FormatTypeEnum.CustomFormat;
            this.EmptyAsNull = true;
        }
    }
}
