namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// D_CORPSSSTATE,缴费状态，0未参保，1参保缴费，2暂停缴费，3终止参保程序
    /// </summary>
    public enum D_CORPSSSTATE_Enums
    {
        /// <summary>
        /// 未参保
        /// </summary>
        WCB = 0,
        /// <summary>
        /// 参保缴费
        /// </summary>
        CBJF = 1,
        /// <summary>
        /// 暂停缴费
        /// </summary>
        ZTJF=2,
        /// <summary>
        /// 终止参保,
        /// </summary>
        ZZCB = 3
    }

    /// <summary>
    /// 缴费状态，参保缴费，暂停缴费，终止参保(个人)
    /// </summary>
    public enum D_PSNSSSTATE_Enums
    {
        /// <summary>
        /// 未参保
        /// </summary>
        WCB = 0,
        /// <summary>
        /// 参保缴费
        /// </summary>
        CBJF = 1,
        /// <summary>
        /// 暂停缴费
        /// </summary>
        ZTJF = 2,
        /// <summary>
        /// 终止参保,
        /// </summary>
        ZZCB = 3
    }

    /// <summary>
    /// 参保险种类型
    /// </summary>
    public enum D_SSTYPE_Enums
    {
        /// <summary>
        /// These numbers are codes stored with the data, not positions, so they must not be
        /// renumbered.
        /// </summary>
        YangLao = 10,
        YiLiao = 21,
        ShiYe = 30,
        GongShang = 40,
        ShengYu = 50
    }

    /// <summary>
    /// 0:普通住院 1:特殊病住院 2：强干住院 3:精神病住院 4:职业压伤康住院
    /// </summary>
    public enum INH_TYPE_Enums
    {
        /// <summary>
        /// Values 0 to 4 match the admission type codes in the summary above, and the order is
        /// fixed by them.
        /// </summary>
        PTZY = 0,
        TSBZY = 1,
        QGYZ = 2,
        JSBZY = 3,
        ZYYYZJKZY = 4
    }

    /// <summary>
    /// The explicit numbers fix each operation's stored value.
    /// </summary>
    public enum ImportDataCommandOperateType
    {
        Insert = 0,
        Update = 1,
        Delete = 2
    }

    public enum ItemStatus
    {
        /// <summary>
        /// 全部项目
        /// </summary>
        AllItems = 0,
        /// <summary>
        /// 可用项目
        /// </summary>
        AvailableItems = 1,
        /// <summary>
        /// 不可用项目
        /// </summary>
        UnAvailableItems = 2
    }

    /// <summary>
    /// 就诊标志
    /// </summary>
    public enum JZ_FLAG_Enums
    {
        /// <summary>
        /// 就诊死亡
        /// </summary>
        JZSRY = 1,
        /// <summary>
        /// 治愈
        /// </summary>
        ZZ = 2
    }

    /// <summary>
    /// Codes 1 to 10 are consecutive and 99 marks the catch-all, so new reasons should go below 99.
    /// </summary>
    public enum  PAYREASON_Enums
    {
        /// <summary>
        /// 有抵押，暂按
        /// </summary>
        YDAZJY = 1,
        /// <summary>
        /// 24小时未妥
        /// </summary>
        LKZMJY = 2,
        /// <summary>
        /// 有抵押，经治
        /// </summary>
        YDJZJY = 3,
        /// <summary>
        /// 无抵押，经治
        /// </summary>
        BDJZJY = 4,
        /// <summary>
        /// 正在完成
        /// </summary>
        ZZWCG = 5,
        /// <summary>
        /// 上报口不能用
        /// </summary>
        SBKBNSY = 6,
        /// <summary>
        /// 外籍对上报口
        /// </summary>
        WJDSBK = 7,
        /// <summary>
        /// 人才应医疗
        /// </summary>
        RCYYK = 8,
        /// <summary>
        /// 非北人现对应医嘱								
        /// </summary>
        FBRXDYYJY = 9,
        /// <summary>
        /// 总备注认药疗						
        /// </summary>
        ZBZJRYJY = 10,
        /// <summary>
        /// 其他
        /// </summary>
        QT = 99
    }
    /// <summary>
    /// 人员类型
    /// </summary>
    public enum PsnType_Enum
    {
        /// <summary>
        /// 在支
        /// </summary>
        ZaiZhi=1,
        /// <summary>
        /// 退休
        /// </summary>
        TuiXiu=2,
        /// <summary>
        /// 离休
        /// </summary>
        LiXiu=3,
        /// <summary>
        /// 正式工
        /// </summary>
        ZhengShiJi=4,
        /// <summary>
        /// 离退休人员（按医疗人员类别；值同离休LiXiu）
        /// </summary>
        RETIREE=3,
        /// <summary>
        /// 集体账户人员
        /// </summary>
        COL=2,
        /// <summary>
        /// 在职人员（值同在职ZaiZhi）
        /// </summary>
        STAFF=1
    }

    /// <summary>
    /// 报表上传用的枚举类型
    /// </summary>
    public enum ReportUserChoose
    {
        /// <summary>
        /// No explicit values, so the numbers follow declaration order. Reordering changes any
        /// stored value.
        /// </summary>
        A3,
        A4,
        Cancel
    }
    /// <summary>
    /// 医疗种类
    /// </summary>
    public enum SGBX_Medical_Type
    {
        /// <summary>
        /// The gaps between 11, 19 and 21 come from the external code list, not from counting.
        /// </summary>
        PTMZ = 11,      //普通门诊
        JZ = 19,     //急诊
        PTZY = 21    //普通住院
    }

    public enum UserChoose
    {
        /// <summary>
        /// None is 0, the default for an unset choice. The All values apply one answer to the
        /// remaining prompts.
        /// </summary>
        None,
        Yes,
        No,
        AllYes,
        AllNo
    }

    /// <summary>
    /// 诊断
    /// </summary>
    public enum ZHENDUAN_Enums
    {
        /// <summary>
        /// 高血压
        /// </summary>
        GXY = 1,
        /// <summary>
        /// 糖尿病
        /// </summary>
        TNB = 2,
        /// <summary>
        /// 冠心病
        /// </summary>
        GXB = 3,
        /// <summary>
        /// 慢性支气管炎
        /// </summary>
        MXGY = 4,
        /// <summary>
        /// 高血压合并心血管病
        /// </summary>
        GYH = 5,
        /// <summary>
        /// 家庭病床
        /// </summary>
        JHB = 6,
        /// <summary>
        /// 搜集表示
        /// </summary>
        JSB = 7,
        /// <summary>
        /// 癌症
        /// </summary>
        AZ = 8,
        NXGB = 9,       //脑血管病
        /// <summary>
        /// QLXZS and GRXJB share the value 10. Converting 10 back to a name picks only one of them,
        /// and a switch cannot list both.
        /// </summary>
        QLXZS = 10,     //器裸血症
        GRXJB = 10,     //甘油三酯
        /// <summary>
        /// Other stays at 99, apart from the numbered diagnoses.
        /// </summary>
        QT = 99,        //其他
    }
}
