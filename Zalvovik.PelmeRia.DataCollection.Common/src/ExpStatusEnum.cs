namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 导出状态
    /// </summary>
    public enum ExpStatusEnum
    {
        /// <summary>
        /// 未保盘待审核 0
        /// </summary>
        WBP=0,
        /// <summary>
        /// 已保盘待审核 1
        /// </summary>
        YBP =1,
        /// <summary>
        /// 审核通待导出 2
        /// </summary>
        XCXBP = 2,
        /// <summary>
        /// 已导出 3
        /// </summary>
        YCXBP = 3
       
    }
}
