namespace Zalvovik.Zalrilin.DataCollection.Common
{
    /// <summary>
    /// 手工采集登记类型枚举
    /// </summary>
    public enum HandCraftTypeEnum
    {
        /// <summary>
        /// 普通采集
        /// </summary>
        Normal = 11,

        /// <summary>
        /// 特病采集
        /// </summary>
        Special = 12,

        /// <summary>
        /// 七日病假
        /// </summary>
        SevenDays = 16,

        /// <summary>
        /// 住院
        /// </summary>
        InHospital = 21,

        /// <summary>
        /// 住院计划生育
        /// </summary>
        InHosp_Plan = 91,

        /// <summary>
        /// 门特计划生育
        /// </summary>
        MenZhen_Plan = 81,

        /// <summary>
        /// 居家病床
        /// </summary>
        FamilyBed = 31,

        /// <summary>
        /// 门诊工伤/死亡
        /// </summary>
        MZAGDBL = 61

    }

    /// <summary>
    /// 采集数据来源枚举
    /// </summary>
    public enum HandCraftDataSource
    {
        /// <summary>
        /// 录入
        /// </summary>
        Input = 0,

        /// <summary>
        /// 导入
        /// </summary>
        Import = 1,

        /// <summary>
        /// 已处理数据
        /// </summary>
        Treat = 2

    }

    /// <summary>
    /// 操作状态枚举
    /// </summary>
    public enum enumOpStatus
    {
        /// <summary>
        /// 未操作
        /// </summary>
        opNone,

        /// <summary>
        /// 新增
        /// </summary>
        opAddNew,

        /// <summary>
        /// 修改
        /// </summary>
        opEdit,

        /// <summary>
        /// 删除
        /// </summary>
        opDelete
    }

    /// <summary>
    /// 日期类型
    /// </summary>
    public enum enumDateType
    {
        /// <summary>
        /// 年
        /// </summary>
        year,
        /// <summary>
        /// 月
        /// </summary>
        month,
        /// <summary>
        /// 日
        /// </summary>
        day
    }

    /// <summary>
    /// GRID招行状态
    /// </summary>
    public enum GridCheckedStatus
    {
        /// <summary>
        /// 全选
        /// </summary>
        SelectedAll,
        /// <summary>
        /// 全不选
        /// </summary>
        SelectedNone,
        /// <summary>
        /// 反选
        /// </summary>
        SelectedReverse
    }

    /// <summary>
    /// The value 2018 is itself a year, so code can compare it directly against year numbers. Its
    /// meaning comes only from that number.
    /// </summary>
    public enum YearChoiceEnum
    {
        NewPsnTypeYear = 2018
    }

    #region
    /// <summary>
    /// 状态
    /// </summary>
    public enum DictionaryItemStatus
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        /// <summary>
        /// 有效
        /// </summary>
        Available = 1,
        /// <summary>
        /// 无效
        /// </summary>
        Unavailable = 2
    }

    /// <summary>
    /// 单位级别
    /// </summary>
    public enum CorporationLevel
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        /// <summary>
        /// 一级单位
        /// </summary>
        First = 1,
        /// <summary>
        /// 二级单位
        /// </summary>
        Second = 2
    }

    /// <summary>
    /// 部门类型
    /// </summary>
    public enum DepartmentType
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        /// <summary>
        /// 实部门
        /// </summary>
        Actual = 1,
        /// <summary>
        /// 虚拟部门
        /// </summary>
        Virtual = 2
    }
    #endregion
}
