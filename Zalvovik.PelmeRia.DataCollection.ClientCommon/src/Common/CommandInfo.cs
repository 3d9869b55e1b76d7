/*
 * Holds process-wide display colours for form labels and fields, plus export directories and a
 * template file name. Every member is public static and not readonly, so any code can reassign it
 * and all later readers see the change.
 */
using System.Drawing;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    public static class CommandInfo
    {
        //窗体必须要输入的Label的前景色
        public static Color LABEL_FORE_COLOR_MUST_INPUT = Color.FromArgb(0, 0, 192);

        //窗体不必须要输入的Label的前景色
        public static Color LABEL_FORE_COLOR_COMMON = SystemColors.ControlText;

        //灰白色
        public static Color FIELD_BACK_COLOR_WINDOW_BACKGROUND = SystemColors.Window;

        //淡黄色
        public static Color FIELD_BACK_COLOR_TOOLTIP = SystemColors.InactiveCaption;

        public static string EXPORT_PATH = @"C:\CJ_BAOPAN";
        //导入日志目录
        public static string EXPORTLOG_PATH = @"C:\CJ_BAOPAN\LOG";
        public static string SHOUJIAO_EXPORT_PATH = @"C:\QYBP";
        public static string SHOUJIAO_BAOPAN_TEMPLATE_FILE_NAME = "REPORT.MDB";
    }
}
