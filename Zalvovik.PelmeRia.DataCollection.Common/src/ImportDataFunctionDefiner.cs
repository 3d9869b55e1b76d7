using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class ImportDataFunctionDefiner
    {
        /// <summary>
        /// 处理导入日志的委托
        /// </summary>
        /// <param name="message">建立的日志消息</param>
        /// <param name="percent">百分比</param>
        public delegate void ProgressLogDelegate(string message, int percent);
    }
}
