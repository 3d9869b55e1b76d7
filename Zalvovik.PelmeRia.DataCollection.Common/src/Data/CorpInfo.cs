namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 单位基本信息
    /// </summary>
    public class CorpInfo
    {
        /// <summary>
        /// A plain data holder with public fields and no validation; the DataVerify checks are
        /// applied elsewhere.
        /// </summary>
        public CorpInfo()
        {
        }
        /// <summary>
        /// 单位流水号
        /// </summary>
        public string CorpSN;

        /// <summary>
        /// 地区代码
        /// </summary>
        public string SSN;

        /// <summary>
        /// 单位全称
        /// </summary>
        public string Name;

        /// <summary>
        /// 单位类型
        /// </summary>
        public string CorpType;

        /// <summary>
        /// 单位隶属关系
        /// </summary>
        public string Belong;

        /// <summary>
        /// 经济类型
        /// </summary>
        public string EcoType;

        /// <summary>
        /// 单位地址
        /// </summary>
        public string Address;

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string Zip;

        /// <summary>
        /// 是否享有公费医疗公司标志
        /// </summary>
        public bool Medical;

        /// <summary>
        /// 是否参加养老保险
        /// </summary>
        public bool YangLao;

        /// <summary>
        /// 是否参加失业保险标志
        /// </summary>
        public bool ShiYe;

        /// <summary>
        /// 是否参加工伤保险标志
        /// </summary>
        public bool GongShang;

        /// <summary>
        /// 是否参加生育保险标志
        /// </summary>
        public bool ShengYu;

        /// <summary>
        /// 转制类型
        /// </summary>
        public string TransType;

        /// <summary>
        /// 组织机构代码证号
        /// </summary>
        public string OrgCode;

        /// <summary>
        /// 公务员、事业身份证件类型。
        /// </summary>
        public string SpecialID;

        /// <summary>
        /// 编办单位编码
        /// </summary>
        public string BDDWBS;

        /// <summary>
        /// 独立法人标志
        /// </summary>
        public string CorpOffiFlag;

        /// <summary>
        /// 公务员单位补助方式
        /// </summary>
        public string CorpOffiFeeType;

        /// <summary>
        /// 公务员交费比例确认日期
        /// </summary>
        public string ConfDate;
    }
}
