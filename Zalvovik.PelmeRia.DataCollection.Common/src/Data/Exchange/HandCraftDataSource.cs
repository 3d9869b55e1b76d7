namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 手工录入类前端中选择的数据来源
    /// 
    /// 可能的取值如下
    /// Input：直接录入
    /// Import：从Excel导入
    /// Treat：从已有住院数据处理生成
    /// </summary>
    public enum HandCraftDataSource
    {
        /// <summary>
        /// Order gives the values 0, 1, 2.
        /// </summary>
        Input,
        Import,
        Treat
    }
}
