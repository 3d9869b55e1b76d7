namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 单位类型编码
    /// </summary>
    public enum CorpTypeEnum
    {
        /// <summary>
        /// 企业
        /// </summary>
        QY = 10,

        /// <summary>
        /// 农村合作经济组织
        /// </summary>
        NCZYHZZZ = 11,

        /// <summary>
        /// 事业
        /// </summary>
        SY = 20,

        /// <summary>
        /// 全额拨款事业
        /// </summary>
        QESY = 21,

        /// <summary>
        /// 差额拨款事业
        /// </summary>
        CESY = 22,

        /// <summary>
        /// 自收自支事业
        /// </summary>
        ZSZZSY = 23,

        /// <summary>
        /// 机关
        /// </summary>
        JG = 30,

        /// <summary>
        /// 社会团体
        /// </summary>
        SHTT = 40,

        /// <summary>
        /// 民办非企业单位
        /// </summary>
        MBFQYDW = 50,

        /// <summary>
        /// 城镇个体工商户
        /// </summary>
        CZGTGSH = 60,

        /// <summary>
        /// 中介兼服务组织
        /// </summary>
        ZJYFWZX = 70,

        /// <summary>
        /// 社会保险代理中心
        /// </summary>
        SHBXDLC = 80,

        /// <summary>
        /// 街道社会保障工作站
        /// </summary>
        JDSHBZSWS = 81,

        /// <summary>
        /// 职业介绍服务中心
        /// </summary>
        ZYJSFWZX = 82,

        /// <summary>
        /// 人才交流中心
        /// </summary>
        RCJLZX = 83,

        /// <summary>
        /// 离退休人员按社会保险代理存入
        /// </summary>
        SYRYSHBXDLC = 84,

        /// <summary>
        /// 其他
        /// </summary>
        QT = 90,

        /// <summary>
        /// 小专单位
        /// </summary>
        XZQY = 91,

        /// <summary>
        /// 村镇集体
        /// </summary>
        CZJT = 92,

        /// <summary>
        /// 农村经济合作社/农村家庭经济组织
        /// </summary>
        NCJTJJZZ = 93,

        /// <summary>
        /// 监护单位
        /// </summary>
        JJH = 94,

        /// <summary>
        /// 乡镇劳动保障事务所
        /// </summary>
        LSSWS = 95,

        /// <summary>
        /// 会计师事务所
        /// </summary>
        KJSSWS = 96,

    }


};
