/*
 * Holds one control together with the caption, messages and limits that ControlCommon's
 * CheckControlValue methods use to validate it. The two-argument constructor sets up a not-null
 * check only, because it passes MaxLength 0 and CheckControlValue then skips the length test. The
 * full constructor sets every field, and all properties stay writable afterwards.
 */
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 控件及其校验说明（供ControlCommon.CheckControlValue系列方法使用）
    /// </summary>
    public class ControlAndDiscription
    {
        /// <summary>
        /// 非空校验
        /// </summary>
        public ControlAndDiscription(Control control, string controlCaption)
            : this(control, controlCaption, 0, 0, true, "不能为空！", "长度超出有效范围！")
        {
        }

        /// <summary>
        /// 非空及长度校验（maxLength为0时不校验长度）
        /// </summary>
        public ControlAndDiscription(Control control, string controlCaption, int maxLength, int minLength, bool notNull,
            string discription_NotNull, string discription_Length)
        {
            // Nothing is validated here, and a null control fails only later, when ControlCommon
            // reads its Text. A MinLength greater than MaxLength is also accepted, and
            // CheckControlValueLength then rejects every non-null value.
            this.Control = control;
            this.ControlCaption = controlCaption;
            this.MaxLength = maxLength;
            this.MinLength = minLength;
            this.NotNull = notNull;
            this.Discription_NotNull = discription_NotNull;
            this.Discription_Length = discription_Length;
        }

        /// <summary>
        /// 要校验的控件
        /// </summary>
        public Control Control { get; set; }
        /// <summary>
        /// 控件标题（提示信息中显示）
        /// </summary>
        public string ControlCaption { get; set; }
        /// <summary>
        /// 非空校验失败时的说明
        /// </summary>
        public string Discription_NotNull { get; set; }
        /// <summary>
        /// 长度校验失败时的说明
        /// </summary>
        public string Discription_Length { get; set; }
        /// <summary>
        /// 不能为空
        /// </summary>
        public bool NotNull { get; set; }
        /// <summary>
        /// 最大长度（0为不校验长度）
        /// </summary>
        public int MaxLength { get; set; }
        /// <summary>
        /// 最小长度
        /// </summary>
        public int MinLength { get; set; }
    }
}
