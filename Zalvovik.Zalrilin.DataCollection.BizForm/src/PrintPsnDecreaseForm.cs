/*
 * Reuses the increase-form screen with printType decrease, so its query and report cover reduction
 * records.
 */
namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 城乡居民医疗保险减员表：与增员表相同的查询和打印，取减员记录
    /// </summary>
    public class PrintPsnDecreaseForm : PrintPsnIncreaseForm
    {
        public PrintPsnDecreaseForm() : base("decrease", "城乡居民医疗保险减员表")
        {
            this.Name = "PrintPsnDecreaseForm";
        }
    }
}
