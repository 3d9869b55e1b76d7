using System.Drawing;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon
{
    /// <summary>
    /// 客户端常量定义类
    /// </summary>
    public static class ConstDefinitionsClass
    {
        // 必须输入
        public static readonly Color LABEL_COLOR_NEEDED = Color.Blue;
        // 不需要
        public static readonly Color LABEL_COLOR_UNNEEDED = SystemColors.ControlText;
    }
}
