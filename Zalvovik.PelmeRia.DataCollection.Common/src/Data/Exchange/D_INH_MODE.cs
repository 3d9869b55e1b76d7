namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    //入院方式
    public enum D_INH_MODE
    {
        /// <summary>
        /// 新住院
        /// </summary>
        NewIn = 0,
        /// <summary>
        /// 再住院
        /// </summary>
        ChangeIn = 2,
     
    }
}
