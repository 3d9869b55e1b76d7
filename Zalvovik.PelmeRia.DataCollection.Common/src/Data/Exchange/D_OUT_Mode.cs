namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    //出院方式
    public enum D_OUT_Mode
    {
        /// <summary>
        /// 本次出院
        /// </summary>
        Out_Hospital =0,
        /// <summary>
        /// 外转医院
        /// </summary>
        Change_Hospital=1,
        /// <summary>
        /// 中途结算
        /// </summary>
        MidWay_Account=2,
    }
}
