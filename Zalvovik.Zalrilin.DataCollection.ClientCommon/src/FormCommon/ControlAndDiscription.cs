using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 控件及其校验说明（供ControlCommon.CheckControlValue系列方法使用）
    /// </summary>
    public class ControlAndDiscription
    {
        /// <summary>
        /// 要校验的控件
        /// </summary>
        public Control Control { get; set; }
        /// <summary>
        /// 控件标题（提示信息中显示）
        /// </summary>
        public string ControlCaption { get; set; }
        /// <summary>
        /// 校验失败时的说明
        /// </summary>
        public string Discription_NotNull { get; set; }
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
        /// <summary>
        /// 必须全部为数字
        /// </summary>
        public bool AllNumber { get; set; }
        /// <summary>
        /// 不能包含汉字
        /// </summary>
        public bool NotContainsChinese { get; set; }
    }
}
