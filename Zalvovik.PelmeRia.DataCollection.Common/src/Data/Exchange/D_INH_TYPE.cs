namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 入院类型
    /// </summary>    
    public enum D_INH_TYPE
    {
        /// <summary>
        /// 普通住院
        /// </summary>
        NormalIn =0,
        /// <summary>
        /// 特殊住院
        /// </summary>
        SpecialIn=1,
        /// <summary>
        /// 转院
        /// </summary>
        Translate = 2,
        /// <summary>
        /// 精神病
        /// </summary>
        Psychosis =3,
        /// <summary>
        /// 中医
        /// </summary>
        Chinese_Medicine = 4,
        /// <summary>
        /// 生育住院
        /// </summary>
        SYIn = 6,
        /// <summary>
        /// 工伤住院
        /// </summary>
        GS = 7,
        /// <summary>
        /// 家床住院
        /// </summary>
        FamilyBed = 8,

    }
}
